/*
 * Contract for a source record that can be exported as a consignment. It exposes identifiers,
 * origin and import data, checks for cash on delivery and combined documents, and a history link
 * through SetNadanie and two getters. It also has one builder per carrier, which turns the record
 * into that carrier's request, mostly from an export method, an account and a settings store.
 * GetDaneDoWyboruMetody and SprawdzWarunkiWyboruKonta serve picking the method and the account.
 */
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.INTERFEJSY
{
    public interface IEksportowalny
    {
        string GetIdPms();

        string GetNumerPms();

        string GetNazwaBazy();

        Zrodlo GetZrodlo();

        DateTime GetDataImportu();

        DaneZrodla GetDaneZrodla();

        List<DaneZrodla> GetDanePowiazanychZrodel();

        DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego();

        bool CzyListPobraniowy();

        bool CzyDokumentZbiorczy();

        void SetNadanie(RekordHistorii getRekordHistorii);

        /// <summary>
        /// Metoda zwraca nadanie.
        /// </summary>
        [Obsolete("Skorzystaj z metody zwracajęcej RekordHisotirSkrocony")]
        RekordHistorii GetNadanie();

        RekordHistoriiSkrocony GetSkroconeNadanie();

        /// <summary>
        /// The general builder returns the base RekordNadaniaBase and takes an IKontoDostepowe,
        /// unlike the carrier-specific builders below, which return concrete types.
        /// </summary>
        RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien);

        /// <summary>
        /// Besides the account, this builder takes a pickup point search service.
        /// </summary>
        PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IPocztaWyszukiwaniePlacowek punktyOdbioru,
                                    KontoPocztyPolskiej konto);

        RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych);

        ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawacy);

        /// <summary>
        /// Takes an IWyborGabarytuPaczkomatu, whose Wybierz returns a locker parcel size, plus
        /// IHistoriaAllegroWyszukiwanieDanychKonta, as GetListPaczkomat does.
        /// </summary>
        ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien,
                                           IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro,
                                           INPOST_SHIPX.INTERFEJSY.IWyborGabarytuPaczkomatu wyborOperatora);

        ListPatron GetListPatronService(LokacjaPatron daneNadawacy);

        ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy, IBazaUstawienPlikowych bazaUstawienPlikowych,
                                       IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro);

        ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien);

        /// <summary>
        /// Takes no arguments, unlike every other builder.
        /// </summary>
        ListRhenus GetListRhenus();

        ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza);

        ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien);

        ListGlsCz GetListGlsCz(KontoGlsCz konto);

        ListOmnisell GetListOmnisell(KontoOmnisell konto);

        /// <summary>
        /// The account comes before the method here, while every other builder taking both puts the
        /// method first.
        /// </summary>
        ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza);

        ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto);

        ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto);

        ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto);

        string GetDaneDoWyboruMetody();

        /// <summary>
        /// Returns a list of strings for the given method rather than a single flag.
        /// </summary>
        List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda);

        string GetIdKontaAllegro();
    }
}
