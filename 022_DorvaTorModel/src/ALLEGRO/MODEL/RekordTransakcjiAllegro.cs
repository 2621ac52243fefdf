/*
 * Wraps an Allegro transaction, its computed parameters and its shipment history record as one
 * exportable item that notifies listeners of changes. The source identity is built from the
 * transaction's form identifier and buyer login, and the import date is taken from its save date.
 * Whether cash on delivery applies is read from the computed parameters. The shipment record is
 * stored twice, in full and in abbreviated form, and SetNadanie keeps the two in step. Members
 * that read Transakcja or Wyznaczone need those properties set first, or they throw
 * NullReferenceException.
 */
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.APACZKA;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    public class RekordTransakcjiAllegro : IEksportowalny, INotifyPropertyChanged
    {

        #region Zmienne prywatne

        private DorvaTor.Model.ALLEGRO.MODEL.TransakcjaDoWyswietlenia _transakcja;
        private DorvaTor.Model.ALLEGRO.MODEL.WyznaczoneParametryTransakcji _wyznaczone;
        /// <summary>
        /// Full shipment history record; it can stay null when only the abbreviated form was
        /// supplied through SetNadanie.
        /// </summary>
        private DorvaTor.ModelSTD.HISTORIA.RekordHistorii _nadanie;
        /// <summary>
        /// Abbreviated form of the shipment record, which can be set independently of Nadanie.
        /// </summary>
        private DorvaTor.Model.COMON.RekordHistoriiSkrocony _nadanieSkrocone;

        #endregion

        #region Właściwości

        public DorvaTor.Model.ALLEGRO.MODEL.TransakcjaDoWyswietlenia Transakcja
        {
            get
            {
                return _transakcja;
            }

            set
            {
                // The null-safe comparison skips the event when the same instance, or an equal
                // object, is assigned again.
                if (object.Equals(_transakcja, value)) return;

                _transakcja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Transakcja)));
            }
        }

        public DorvaTor.Model.ALLEGRO.MODEL.WyznaczoneParametryTransakcji Wyznaczone
        {
            get
            {
                return _wyznaczone;
            }

            set
            {
                if (object.Equals(_wyznaczone, value)) return;

                _wyznaczone = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wyznaczone)));
            }
        }

        public DorvaTor.ModelSTD.HISTORIA.RekordHistorii Nadanie
        {
            get
            {
                return _nadanie;
            }

            set
            {
                if (object.Equals(_nadanie, value)) return;

                _nadanie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadanie)));
            }
        }

        public DorvaTor.Model.COMON.RekordHistoriiSkrocony NadanieSkrocone
        {
            get
            {
                return _nadanieSkrocone;
            }

            set
            {
                if (object.Equals(_nadanieSkrocone, value)) return;

                _nadanieSkrocone = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NadanieSkrocone)));
            }
        }

        #endregion

        /// <summary>
        /// Returns the transaction's form identifier as text; Transakcja must be set first.
        /// </summary>
        public string GetIdPms()
        {
            return Transakcja.IdFormularza.ToString();
        }

        /// <summary>
        /// Returns the same form identifier as GetIdPms, so both identify the record by one value.
        /// </summary>
        public string GetNumerPms()
        {
            return Transakcja.IdFormularza.ToString();
        }

        /// <summary>
        /// Returns an empty string, so no database name is given for this source.
        /// </summary>
        public string GetNazwaBazy()
        {
            return string.Empty;
        }

        public ModelSTD.COMMON.ENUMS.Zrodlo GetZrodlo()
        {
            return ModelSTD.COMMON.ENUMS.Zrodlo.Allegro;
        }

        /// <summary>
        /// Id comes from the form identifier and Numer from the buyer login; for example, form 1234
        /// bought by login "jan" gives Id "1234" and Numer "jan", with the source set to Allegro.
        /// </summary>
        public DaneZrodla GetDaneZrodla()
        {
            return new DaneZrodla()
            {
                Id = Transakcja.IdFormularza.ToString(),
                Rodzaj = ModelSTD.COMMON.ENUMS.Zrodlo.Allegro,
                Numer = Transakcja.LoginKupujacego,
                NazwaBazy = string.Empty
            };
        }

        /// <summary>
        /// Returns a new empty list on every call, so callers may change it without affecting later
        /// results.
        /// </summary>
        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            return new List<DaneZrodla>();
        }

        /// <summary>
        /// Combines GetDaneZrodla and GetDataImportu, so it needs Transakcja set, just as they do.
        /// </summary>
        public DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
        {
            return new DaneObiektuEksportowalnego()
            {
                Zrodlo = GetDaneZrodla(),
                DataImportu = GetDataImportu()
            };
        }

        public bool CzyListPobraniowy()
        {
            // Cash on delivery applies only for a positive amount: KwotaPobrania 0 gives false and
            // 25 gives true; Wyznaczone must not be null.
            return this.Wyznaczone.KwotaPobrania > 0;
        }

        public bool CzyDokumentZbiorczy()
        {
            return false;
        }

        public DateTime GetDataImportu()
        {
            // The transaction's save date serves as the import date reported by
            // GetDaneObiektuEksportowalnego.
            return Transakcja.DataZapisu;
        }

        public void SetNadanie(RekordHistorii rekord)
        {
            // Sets the full record before building the abbreviated one from it, so listeners see
            // two PropertyChanged events in that order.
            Nadanie = rekord;
            NadanieSkrocone = new RekordHistoriiSkrocony(rekord);
        }

        public void SetNadanie(RekordHistoriiSkrocony nadanie)
        {
            // Only the abbreviated form changes here; Nadanie keeps whatever full record it held
            // before, possibly null or an older one.
            NadanieSkrocone = nadanie;
        }

        public RekordHistorii GetNadanie()
        {
            return Nadanie;
        }

        public RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return NadanieSkrocone;
        }

        public PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, Model.HISTORIA.IPocztaWyszukiwaniePlacowek punktyOdbioru, PRZEWOZNIK.POCZTAPOLSKA.KontoPocztyPolskiej konto)
        {
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                bazaUstawienPlikowych.ZPliku<Model.ALLEGRO.DO_LISTU.POCZTY.AllegroDoBiznesowaUstawienia>("allegro_do_poczta_biznesowa.xml");
            }

            throw new NotImplementedException();
        }

        public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            throw new NotImplementedException();
        }

        public PRZEWOZNIK.TBA.ListTba GetListTba(MetodaEksportuEnum metoda)
        {
            throw new NotImplementedException();
        }

        public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawacy)
        {
            throw new NotImplementedException();
        }

        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            throw new NotImplementedException();
        }

        public ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            throw new NotImplementedException();
        }

        public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }

        public ListGls GetListGls(PRZEWOZNIK.GLS.AdresGls adresNadawcy)
        {
            throw new NotImplementedException();
        }

        public ListRhenus GetListRhenus()
        {
            throw new NotImplementedException();
        }

        public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
        {
            throw new NotImplementedException();
        }

        public ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }

        public ListRaben GetListRaben(KontoRaben konto)
        {
            throw new NotImplementedException();
        }

        public ListGlsCz GetListGlsCz(KontoGlsCz konto)
        {
            throw new NotImplementedException();
        }

        public ListOmnisell GetListOmnisell(KontoOmnisell konto)
        {
            throw new NotImplementedException();
        }

        public ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            throw new NotImplementedException();
        }

        public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
        {
            throw new NotImplementedException();
        }

        public ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto)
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

        public string GetDaneDoWyboruMetody()
        {
            // Builds two lines joined by Environment.NewLine; for example, 3 items and delivery
            // method 5 named "Kurier" give "Liczba przedmiotów: 3", then "Sposób dostawy: (5)
            // Kurier".
            return string.Format("Liczba przedmiotów: {0}", this.Transakcja.LiczbaZakupionychPrzedmiotow) + Environment.NewLine +
                string.Format("Sposób dostawy: ({0}) {1}", this.Transakcja.IdSposobuDostawy, this.Transakcja.SposobDostawy);
        }

        public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
        {
            throw new NotImplementedException();
        }

        public string GetIdKontaAllegro()
        {
            throw new NotImplementedException();
        }

        public ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
        {
            throw new NotImplementedException();
        }

        public RekordNadaniaBase GetList(MetodaEksportuEnum metoda, ModelSTD.INTERFEJSY.IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }

        #region Dostępne zdarzenia

        /// <summary>
        /// Subscribers are kept out of serialization so that they are not carried along with the
        /// data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Metody programu - wywołanie zdarzeń

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the invocation on the same delegate, even if
            // subscribers change concurrently.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }
}
