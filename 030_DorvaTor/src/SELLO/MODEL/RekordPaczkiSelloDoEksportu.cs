/*
 * Adapts one package record (RekordPaczkiSello) to the IEksportowalny contract, so the export code
 * can turn it into a carrier-specific list object for many carriers and export methods. Identity,
 * source and history queries go straight to the wrapped record. Each GetList… method takes a
 * MetodaEksportuEnum and picks one converter for it. A typical branch first loads that converter's
 * settings, either from a file through the caller's ZPliku or through a static Odczytaj. It then
 * passes the package, the settings, the account cast to the carrier's type and the shared helpers
 * given to the constructor. Methods that have no branch for the requested value end in an
 * exception, and the exception type differs from method to method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.Allegro;
using DorvaTor.Model;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SELLO.DO_ALLEGRO_INPOST;
using DorvaTor.SELLO.DO_APACZKA;
using DorvaTor.SELLO.DO_DHL;
using DorvaTor.SELLO.DO_DPD;
using DorvaTor.SELLO.DO_FEDEX;
using DorvaTor.SELLO.DO_GEIS;
using DorvaTor.SELLO.DO_GLS;
using DorvaTor.SELLO.DO_GLSCZ;
using DorvaTor.SELLO.DO_INPOST;
using DorvaTor.SELLO.DO_OMNISELL;
using DorvaTor.SELLO.DO_PACZKOMAT;
using DorvaTor.SELLO.DO_PATRON;
using DorvaTor.SELLO.DO_PEKAES;
using DorvaTor.SELLO.DO_POCZTY;
using DorvaTor.SELLO.DO_POCZTY_ALLEGRO;
using DorvaTor.SELLO.DO_RUCH;
using DorvaTor.SELLO.DO_SUUS;
using DorvaTor.SELLO.DO_UPS;
using DorvaTor.SELLO.DO_WZA;
using DorvaTor.View.PRZEWOZNIK.WZA;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// Holds no state of its own beyond the constructor's references. Every answer is either
    /// forwarded to _paczka or built fresh by a converter on each call, so calling a GetList…
    /// method twice runs the conversion twice.
    /// </summary>
    public class RekordPaczkiSelloDoEksportu : IEksportowalny
    {
        /// <summary>
        /// The wrapped package. Every accessor reads from it, and every converter receives it as
        /// its first argument.
        /// </summary>
        private readonly RekordPaczkiSello _paczka;
        /// <summary>
        /// Passed only to the InPost courier converter (DoKurier) and to both Dhl24 branches.
        /// </summary>
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;
        /// <summary>
        /// Package definitions handed to most converters that need parcel data, such as DPD, GLS,
        /// the Wza family, InPost and Dhl24.
        /// </summary>
        private readonly DanePodpaczekWgDefinicjiSello _definicjePaczek;
        /// <summary>
        /// Used only to construct the Wza converters and WyborUslugiWzaDoListu. No other branch
        /// receives it.
        /// </summary>
        private readonly IWindowService _windowService;
        /// <summary>
        /// Settings database fixed at construction. It is separate from the IBazaUstawienPlikowych
        /// that several GetList… methods take as a parameter. It reaches only the Pekaes converter
        /// and the two InPost converters that receive _bazaUstawien.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;

        /// <summary>
        /// Stores the arguments without null checks. A null paczka is only caught later, when a
        /// forwarding getter or converter touches it; GetIdKontaAllegro is the one member that
        /// tolerates it.
        /// </summary>
        public RekordPaczkiSelloDoEksportu(RekordPaczkiSello paczka, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek, DanePodpaczekWgDefinicjiSello definicjePaczek, IWindowService windowService, IBazaUstawien bazaUstawien)
        {
            _paczka = paczka;
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek;
            _definicjePaczek = definicjePaczek;
            _windowService = windowService;
            _bazaUstawien = bazaUstawien;
        }

        /// <summary>
        /// This accessor and the ones down to GetSkroconeNadanie add no logic of their own. They
        /// return whatever the wrapped record returns, so any change in behaviour belongs in
        /// RekordPaczkiSello.
        /// </summary>
        public string GetIdPms()
        {
            return _paczka.GetIdPms();
        }

        public string GetNumerPms()
        {
            return _paczka.GetNumerPms();
        }

        public string GetNazwaBazy()
        {
            return _paczka.GetNazwaBazy();
        }

        public Zrodlo GetZrodlo()
        {
            return _paczka.GetZrodlo();
        }

        public DateTime GetDataImportu()
        {
            return _paczka.GetDataImportu();
        }

        public DaneZrodla GetDaneZrodla()
        {
            return _paczka.GetDaneZrodla();
        }

        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            return _paczka.GetDanePowiazanychZrodel();
        }

        /// <summary>
        /// Builds a new DaneObiektuEksportowalnego on every call from the two forwarded values, the
        /// source data and the import date. Callers therefore get a fresh object rather than one
        /// cached here.
        /// </summary>
        public DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
        {
            return new DaneObiektuEksportowalnego(GetDaneZrodla(), GetDataImportu());

        }

        public bool CzyListPobraniowy()
        {
            return _paczka.CzyListPobraniowy();
        }

        /// <summary>
        /// Hard-wired to false: a wrapped Sello package is never reported as a collective document,
        /// whatever the record contains.
        /// </summary>
        public bool CzyDokumentZbiorczy()
        {
            return false;
        }

        /// <summary>
        /// Writes the history entry into the wrapped record. Later GetNadanie and
        /// GetSkroconeNadanie calls read from that same record.
        /// </summary>
        public void SetNadanie(RekordHistorii getRekordHistorii)
        {
            _paczka.SetNadanie(getRekordHistorii);
        }

        public RekordHistorii GetNadanie()
        {
            return _paczka.GetNadanie();
        }
        public RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return _paczka.GetSkroconeNadanie();
        }

        /// <summary>
        /// Dispatches on metoda with a chain of ifs; the first matching branch returns. Each branch
        /// casts konto to the carrier's account type, so passing an account of another type throws
        /// InvalidCastException before any conversion. A value with no branch reaches the plain
        /// Exception at the end.
        /// </summary>
        public RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
        {
            // The AllegroDpd and DPD branches share SelloDoDpd.Konwertuj but read different
            // settings files. Only this branch stamps MetodaEksportu on the result afterwards. The
            // DPD branch returns the converter's value untouched.
            if (metoda == MetodaEksportuEnum.AllegroDpd)
            {
                var ust = bazaUstawien.ZPliku<SelloDoAllegroDpdUstawienia>("sello_allegro_dpd_ustawienia.xml");
                var ret = SelloDoDpd.Konwertuj(_paczka, ust, (KontoDPD)konto, _definicjePaczek);
                ret.MetodaEksportu = metoda; ;
                return ret;
            }
            if (metoda == MetodaEksportuEnum.DPD)
            {
                var ust = bazaUstawien.ZPliku<SelloDoDpdUstawienia>("sello_dpd_ustawienia.xml");
                return SelloDoDpd.Konwertuj(_paczka, ust, (KontoDPD)konto, _definicjePaczek);
            }
            // GLS and both PaczkaWRuch variants ignore the bazaUstawien parameter and read their
            // settings through a static Odczytaj. The two PaczkaWRuch branches also receive no
            // package definitions.
            if (metoda == MetodaEksportuEnum.Gls)
            {
                return SelloDoGls.Konwertuj(_paczka, SelloDoGlsUstawienia.Odczytaj(), (KontoGls)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.PaczkaWRuch)
            {
                return SelloDoPWR.Konwertuj(_paczka, UstawieniaSelloDoPWR.Odczytaj(), (KontoPWR)konto);
            }
            if (metoda == MetodaEksportuEnum.PaczkaWRuchAllegro)
            {
                return SelloDoPWRAllegro.Konwertuj(_paczka, UstawieniaSelloDoPWRAllegro.Odczytaj(), (KontoPWR)konto);
            }
            // Settings come from the caller's file store, but the converter also receives the
            // constructor's _bazaUstawien, so this branch depends on both settings sources.
            if (metoda == MetodaEksportuEnum.Pekaes)
            {
                var ust = bazaUstawien.ZPliku<SelloDoPekaesUstawienia>(SelloDoPekaesUstawienia.NAZWA_PLIKU);
                return SelloDoPekaes.Konwertuj(_paczka, ust, (KontoPekaes)konto, _bazaUstawien);
            }
            // The Wza branches from here on share one pattern. Each loads its own settings class
            // from that class's NAZWA_PLIKU, builds a fresh converter with the window service, and
            // calls it with the package, settings, KontoWza and definitions. They differ only in
            // type names, and WzaAllegroPunkty and WzAAllegroUpsDo10 call GetAllegroPunkty and
            // GetAllegruUps instead of Konwertuj.
            if (metoda == MetodaEksportuEnum.WzaAllegroPunkty)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroPunktyUstawienia>(SelloDoWzaAllegroPunktyUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroPunkty(_windowService);
                return sello.GetAllegroPunkty(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOneUps)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOneUpsUstawienia>(SelloDoWzaAllegroOneUpsUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOneUps(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOneBox)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOneBoxUstawienia>(SelloDoWzaAllegroOneBoxUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOneBox(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOnePunktOneKurier)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOnePunktUstawienia>(SelloDoWzaAllegroOnePunktUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOnePunkt(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOneBoxOneKurier)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOneBoxOneKurierUstawienia>(SelloDoWzaAllegroOneBoxOneKurierUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOneBoxOneKurier(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia>(SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOneBoxOneKurierDzis(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOnePunktOneKurier)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOnePunktOneKurierUstawienia>(SelloDoWzaAllegroOnePunktOneKurierUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOnePunktOneKurier(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOneKurierXpress)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOneKurierXpressUstawienia>(SelloDoWzaAllegroOneKurierXpressUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOneKurierXpress(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOneKurierJutro)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOneKurierJutroUstawienia>(SelloDoWzaAllegroOneKurierJutroUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOneKurierJutro(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOneKurierDzis)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOneKurierDzisUstawienia>(SelloDoWzaAllegroOneKurierDzisUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOneKurierDzis(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroDpd)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroDpdUstawienia>(SelloDoWzaAllegroDpdUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroDpd(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaDpdOdbiorwPunkcieUstawienia>(SelloDoWzaDpdOdbiorwPunkcieUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaDpdOdbiorwPunkcie(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroDpdZaGranice)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroDpdZaGraniceUstawienia>(SelloDoWzaAllegroDpdZaGraniceUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroDpdZaGranice(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzAAllegroUpsDo10)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroUpsUstawienia>(SelloDoWzaAllegroUpsUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroUps(_windowService);
                return sello.GetAllegruUps(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOdbiorWPunkcieUpsUstawienia>(SelloDoWzaAllegroOdbiorWPunkcieUpsUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOdbiorWPunkcieUps(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroPaczkomaty)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroPaczkomatyInpostUstawienia>(SelloDoWzaAllegroPaczkomatyInpostUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroPaczkomatyInpost(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroKurierValrovia)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroKurierValroviaUstawienia>(SelloDoWzaAllegroKurierValroviaUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroKurierValrovia(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroOdbiorWPunkcieValroviaUstawienia>(SelloDoWzaAllegroOdbiorWPunkcieValroviaUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroOdbiorWPunkcieValrovia(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroAutomatValrovia)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroAutomatValroviaUstawienia>(SelloDoWzaAllegroAutomatValroviaUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroAutomatValrovia(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            if (metoda == MetodaEksportuEnum.WzaAllegroKurierDhl)
            {
                var ust = bazaUstawien.ZPliku<SelloDoWzaAllegroKurierDhlUstawienia>(SelloDoWzaAllegroKurierDhlUstawienia.NAZWA_PLIKU);
                var sello = new SelloDoWzaAllegroDhl(_windowService);
                return sello.Konwertuj(_paczka, ust, (KontoWza)konto, _definicjePaczek);
            }
            // Generic Wza path: the delivery service is chosen at run time instead of being fixed
            // by the enum value. The account must list at least one available service, and the
            // settings must hold at least one mapping. Each check throws KomunikatException, with
            // a user-facing message, before any conversion.
            if (metoda == MetodaEksportuEnum.WzaAllegro)
            {
                var ksiegowanie = (KontoWza)konto;
                if (ksiegowanie.DostepneUslugi == null || !ksiegowanie.DostepneUslugi.Any())
                    throw new KomunikatException($"W koncie WZA: {konto.Nazwa}, które zostało wybrane do utworzenia listu, nie masz zdefiniowanych żadnych dostępnych usług dostawy.");

                var listaDostepnychReferencji = ksiegowanie.DostepneUslugi.Select(x => x.GetReferencja()).ToList();
                var ust = bazaUstawien.ZPliku<SelloDoWzaWyborUslugiUstawienia>(SelloDoWzaWyborUslugiUstawienia.NAZWA_PLIKU);
                if (ust.Mapowania == null || !ust.Mapowania.Any())
                    throw new KomunikatException("W ustawieniach przetwarzania dokumentu na list Wysyłam z Allegro nie masz zdefiniowanych żadnych mapowań pozwalających na wybór uslugi WzA.");
                // The service is chosen from the package's shipping method and COD flag against
                // the mappings and the account's available services. This must happen first,
                // because the next line derives the settings file name from the chosen service's
                // IdUslugi, so each service keeps its own settings file.
                var uslugaDostawyWza = new WyborUslugiWzaDoListu(_windowService).Wybierz(_paczka.SposobWysylki, _paczka.CzyPobraniowy, ust.Mapowania, ksiegowanie.DostepneUslugi, konto.Nazwa);
                var nazwaPliku = NazwaPlikuUstawienUslugiWzaSello.Get(uslugaDostawyWza.IdUslugi);
                var wzaUstawienia = bazaUstawien.ZPliku<SelloDoWysylamZAllegroUstawienia>(nazwaPliku);
                // Unlike the fixed Wza branches, this one uses the base converter and passes
                // metoda through. It then attaches the chosen service to the resulting list with
                // UstawUsluge2.
                var sello = new SelloDoWzaBase(_windowService);
                var list = sello.Konwertuj(_paczka, wzaUstawienia, ksiegowanie, metoda, _definicjePaczek);
                list.UstawUsluge2(uslugaDostawyWza);
                // The package is asked for a pickup point using the regex from the service
                // settings. Only a non-null result overwrites the recipient's IdPunktuOdbioru;
                // otherwise the converter's value stays.
                var skonfigurowanyPunkt = _paczka.GetDanePunktu(wzaUstawienia.RegexIdPunktu);
                if (skonfigurowanyPunkt != null)
                    list.Odbiorca.IdPunktuOdbioru = skonfigurowanyPunkt.Id;
                return list;
            }
            throw new Exception($"Brak obsługi metody {metoda} w generycznym generowaniu listów z paczki Sello");
        }

        /// <summary>
        /// Postal dispatcher with the same first-match if chain. Settings come either from the
        /// passed file store or from a static Odczytaj, depending on the branch. The pickup-point
        /// search and the postal account are forwarded only to the converters that take them, and
        /// unknown values end in InvalidOperationException.
        /// </summary>
        public PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IPocztaWyszukiwaniePlacowek punktyOdbioru, KontoPocztyPolskiej konto)
        {
            // The AllegroPrzesylkaPolecona converter always gets false as its third argument.
            if (metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<SelloDoAllegroPoleconyUstawienia>(SelloDoAllegroPoleconyUstawienia.NAZWA_PLIKU);
                return SelloDoAllegroPolecony.Go(_paczka, ustawienia, false);
            }

            if (metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                var ustawienia = SelloDoAllegroPocztaOdbiorWPunkcieUstawienia.Odczytaj();
                return SelloDoAllegroPocztaOdbiorWPunkcie.Go(_paczka, ustawienia, punktyOdbioru, konto);
            }

            if (metoda == MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                var ustawienia = SelloDoAllegroValrovia48Ustawienia.Odczytaj();
                return SelloDoAllegroValrovia48.Go(_paczka, ustawienia, punktyOdbioru, konto);
            }

            // Paired methods share one converter and one settings object and differ only in the
            // boolean. Here Ekonomiczny passes false and Priorytetowy passes true; the same split
            // holds for the FirmowaPolecona, PaczkaMini, Zwykly and ZwyklyFirmowy pairs below.
            if (metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny)
            {
                return PaczkaDoPrzesylkaPoleconaKonwerter.Go(_paczka, UstawieniaSelloDoPrzesylkaPolecona.Odczytaj(), false);
            }

            if (metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
            {
                return PaczkaDoPrzesylkaPoleconaKonwerter.Go(_paczka, UstawieniaSelloDoPrzesylkaPolecona.Odczytaj(), true);
            }

            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                return PaczkaDoPrzesylkaBiznesowaKonwerter.Go(_paczka, UstawieniaSelloDoPrzesylkaBizneswa.Odczytaj(), punktyOdbioru, konto);
            }

            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna)
            {
                return PaczkaDoFirmowaPoleconaKonwerter.Go(_paczka, UstawieniaSelloDoFirmowaPolecona.Odczytaj(), false);
            }

            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa)
            {
                return PaczkaDoFirmowaPoleconaKonwerter.Go(_paczka, UstawieniaSelloDoFirmowaPolecona.Odczytaj(), true);
            }

            // This is the only postal branch that builds a converter instance. The pickup-point
            // search goes to its constructor, and the settings and account go to Konwertuj.
            if (metoda == MetodaEksportuEnum.PocztaValroviaKurier2021)
            {
                SelloDoValroviaKurier2021Ustawienia ustawienia = bazaUstawienPlikowych.ZPliku<SelloDoValroviaKurier2021Ustawienia>(SelloDoValroviaKurier2021Ustawienia.NAZWA_PLIKU);
                SelloDoValroviaKurier2021Konwerter sello = new SelloDoValroviaKurier2021Konwerter(punktyOdbioru);
                return sello.Konwertuj(_paczka, ustawienia, konto);
            }

            if (metoda == MetodaEksportuEnum.PocztaValrovia)
            {
                return PaczkaDoUslugaKurierska.Go(_paczka, UstawieniaSelloDoUslugaKurierska.Odczytaj(), konto);
            }

            if (metoda == MetodaEksportuEnum.PocztaPaczkaMini)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<PaczkaDoPaczkaMiniUstawienia>(PaczkaDoPaczkaMiniUstawienia.NAZWA_PLIKU);
                return PaczkaDoPaczkaMini.Konwertuj(_paczka, ustawienia, false);
            }

            if (metoda == MetodaEksportuEnum.PocztaPaczkaMiniPrio)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<PaczkaDoPaczkaMiniUstawienia>(PaczkaDoPaczkaMiniUstawienia.NAZWA_PLIKU);
                return PaczkaDoPaczkaMini.Konwertuj(_paczka, ustawienia, true);
            }

            if (metoda == MetodaEksportuEnum.PocztaZwyklyEkonomiczny)
            {
                return PaczkaDoListZwykly.Konwertuj(_paczka, UstawieniaPaczkaDoListZwykly.Odczytaj(), false);
            }
            if (metoda == MetodaEksportuEnum.PocztaZwyklyPriorytetowy)
            {
                return PaczkaDoListZwykly.Konwertuj(_paczka, UstawieniaPaczkaDoListZwykly.Odczytaj(), true);
            }
            // Both non-registered domestic values share one settings load. The two inner ifs cover
            // exactly the outer condition's two cases, so control never leaves this block without
            // returning.
            if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna
                || metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
            {
                var ustawienia = bazaUstawienPlikowych.ZPliku<SelloDoNierejestrowanaKrajowaUstawienia>(SelloDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU);
                if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna)
                    return SelloDoNierejestrowanaKrajowa.Konwertuj(_paczka, ustawienia, false);

                if (metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
                    return SelloDoNierejestrowanaKrajowa.Konwertuj(_paczka, ustawienia, true);
            }
            if (metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy)
            {
                return PaczkaDoListZwyklyFirmowy.Konwertuj(_paczka, UstawieniaPaczkaDoListZwyklyFirmowy.Odczytaj(), true);
            }
            if (metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny)
            {
                return PaczkaDoListZwyklyFirmowy.Konwertuj(_paczka, UstawieniaPaczkaDoListZwyklyFirmowy.Odczytaj(), false);
            }
            // For the parcel service, Paczka24 passes true and Paczka48 passes false. Both also
            // forward the pickup-point search and the account.
            if (metoda == MetodaEksportuEnum.PocztaPaczka24)
            {
                return PaczkaDoUslugaPaczkowa.Go(_paczka, PaczkaDoUslugaPaczkowaUstawienia.Odczytaj(), true, punktyOdbioru, konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaPaczka48)
            {
                return PaczkaDoUslugaPaczkowa.Go(_paczka, PaczkaDoUslugaPaczkowaUstawienia.Odczytaj(), false, punktyOdbioru, konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaPaletowa)
            {
                return PaczkaDoPrzesylkaPaletowa.Go(_paczka, PaczkaDoPrzesylkaPaletowaUstawienia.Odczytaj(), konto);
            }
            if (metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona)
            {
                return PaczkaDoZagranicznaPolecona.Go(_paczka, PaczkaDoZagranicznaPoleconaUstawienia.Odczytaj());
            }
            throw new InvalidOperationException($"Brak konwersji z RekordPaczkiSello na {metoda}");
        }

        /// <summary>
        /// Only MetodaEksportuEnum.FedEx is handled, with static settings. Any other value throws
        /// InvalidOperationException.
        /// </summary>
        public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            if (metoda == MetodaEksportuEnum.FedEx)
                return SelloDoFedExKonwerter.Go(_paczka, UstawieniaSelloDoFedEx.Odczytaj(), konto);

            throw new InvalidOperationException($"Brak konwersji z RekordPaczkiSello na {metoda}");
        }

        /// <summary>
        /// Courier and registered variants use different settings classes. Only the courier path
        /// gets the definitions, the packaging mapping and the constructor's settings database; any
        /// other value throws NotImplementedException with the method named.
        /// </summary>
        public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawcy)
        {
            if (metoda == MetodaEksportuEnum.InPostKurier)
            {
                return SelloDoInPostKonwerter.DoKurier(_paczka, UstawieniaSelloInPost.Odczytaj(), daneNadawcy, _definicjePaczek, _mapowanieRodzajuPaczek, _bazaUstawien);
            }
            if (metoda == MetodaEksportuEnum.InPostPolecony)
            {
                return SelloDoInPostKonwerter.DoPolecony(_paczka, UstawieniaSelloInPostPolecony.Odczytaj(), daneNadawcy);
            }
            throw new NotImplementedException($"Nie ma obsługi metody: {metoda}");
        }

        /// <summary>
        /// The three Allegro ShipX branches call the same converter and pass it the same constant
        /// that was matched, so the converter itself tells them apart. The kontaAllegro and
        /// wyborOperatora parameters are not passed to any converter here.
        /// </summary>
        public ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
        {
            if (metoda == MetodaEksportuEnum.InPostShipXKurier)
                return SelloDoInPostKonwerterShipx.Konwertuj(_paczka, UstawieniaSelloInPost.Odczytaj(), konto, _definicjePaczek, _bazaUstawien);

            if (metoda == MetodaEksportuEnum.InPostShipXPaczkomaty)
                return PaczkaDoListPaczkomatShipx.Konwertuj(_paczka, UstawieniaPaczkomat.Odczytaj(), konto, _definicjePaczek);
            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
                return SelloDoAllegroInPostShipx.Konwertuj(_paczka, konto, SelloDoAllegroInPostUstawienia.Odczytaj(), MetodaEksportuEnum.InPostShipXAllegroPaczkomaty, _definicjePaczek);
            if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
                return SelloDoAllegroInPostShipx.Konwertuj(_paczka, konto, SelloDoAllegroInPostUstawienia.Odczytaj(), MetodaEksportuEnum.InPostShipXAllegroKurier, _definicjePaczek);
            if (metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony)
                return SelloDoAllegroInPostShipx.Konwertuj(_paczka, konto, SelloDoAllegroInPostUstawienia.Odczytaj(), MetodaEksportuEnum.InPostShipXAllegroPolecony, _definicjePaczek);

            throw new NotImplementedException();
        }

        /// <summary>
        /// Takes no export method: a Patron list is always built by SelloDoPatron from its
        /// statically read settings and the given sender data.
        /// </summary>
        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            return SelloDoPatron.Go(_paczka, SelloDoPatronUstawienia.Odczytaj(), daneNadawacy);
        }

        /// <summary>
        /// Paczkomaty uses the plain parcel-locker converter. The four InPostAllegro values share
        /// SelloDoAllegroInPost, which receives metoda to tell them apart. The file store and
        /// kontaAllegro parameters are not used by either branch.
        /// </summary>
        public ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy,
            IBazaUstawienPlikowych bazaUstawienPlikowych, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            if (metoda == MetodaEksportuEnum.Paczkomaty)
            {
                return PaczkaDoListPaczkomat.Konwertuj(_paczka, UstawieniaPaczkomat.Odczytaj(), daneNadawcy, _definicjePaczek);
            }
            else if (metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty
                    || metoda == MetodaEksportuEnum.InPostAllegro
                    || metoda == MetodaEksportuEnum.InPostAllegroKurier
                    || metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka)
            {
                return SelloDoAllegroInPost.Konwertuj(_paczka, daneNadawcy, SelloDoAllegroInPostUstawienia.Odczytaj(), metoda, _definicjePaczek);
            }
            throw new NotImplementedException($"W metodzie GetListPaczkomat nie ma obsługi paczek: {metoda}");
        }

        /// <summary>
        /// Has no method dispatch: it always loads SelloDoSuusUstawienia from the passed store and
        /// converts with the given account.
        /// </summary>
        public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
        {
            var ust = bazaUstawien.ZPliku<SelloDoSuusUstawienia>(SelloDoSuusUstawienia.NAZWA_PLIKU);
            return SelloDoSuus.Konwertuj(_paczka, ust, konto);
        }

        public ListRhenus GetListRhenus()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Both Dhl24 values run the same conversion. The evening variant then sets Doreczenie1722
        /// and replaces NumerReferencyjny on the result. Any other value throws KomunikatException,
        /// so the message can be shown to the user.
        /// </summary>
        public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
        {

            if (metoda == MetodaEksportuEnum.Dhl24)
            {
                return SelloDoDhl.Konwertuj(_paczka, SelloDoDhlUstawienia.Odczytaj(), konto, _definicjePaczek, _mapowanieRodzajuPaczek);
            }

            if (metoda == MetodaEksportuEnum.Dhl24AllegroWieczor)
            {
                var ret = SelloDoDhl.Konwertuj(_paczka, SelloDoDhlUstawienia.Odczytaj(), konto, _definicjePaczek, _mapowanieRodzajuPaczek);
                ret.Uslugi.Doreczenie1722 = true;
                // The reference is a fixed prefix followed by two package ids joined with '#'. For
                // example, a user id of 123 and a form id of 456 give "#AAPI#123#456".
                ret.NumerReferencyjny = "#AAPI#" + _paczka.IdUzytkownikaAllegro + "#" + _paczka.IdFormularzaAllegro;
                return ret;
            }

            throw new KomunikatException($"Nie ma obsługi metody {metoda} w funkcji przygotowania listu dla DHL");
        }



        public ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Takes no export method: the GlsCz conversion always uses its statically read settings
        /// and the given account.
        /// </summary>
        public ListGlsCz GetListGlsCz(KontoGlsCz konto)
        {
            return PaczkaDoGlsCz.Konwertuj(_paczka, PaczkaDoGlsCzUstawienia.Odczytaj(), konto);
        }

        /// <summary>
        /// Takes no export method: the Omnisell conversion always uses its statically read settings
        /// and the given account.
        /// </summary>
        public ListOmnisell GetListOmnisell(KontoOmnisell konto)
        {
            return SelloDoOmnisell.Konwertuj(_paczka, SelloDoOmnisellUstawienia.Odczytaj(), konto);
        }


        /// <summary>
        /// Plain Ups passes only konto.DaneNadawcy to its converter. Both access-point variants
        /// pass the whole account with settings loaded from the file store. The error message
        /// includes the package's ToString text.
        /// </summary>
        public ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            if (metoda == MetodaEksportuEnum.Ups)
            {
                return SelloDoUps.Go(_paczka, SelloDoUpsUstawienia.Odczytaj(), konto.DaneNadawcy);
            }
            if (metoda == MetodaEksportuEnum.UpsAccessPoint)
            {
                var ust = baza.ZPliku<SelloDoUpsAccessPointUstawienia>(SelloDoUpsAccessPointUstawienia.NAZWA_PLIKU);
                return SelloDoUpsAccessPoint.Go(_paczka, ust, konto);
            }

            if (metoda == MetodaEksportuEnum.AllegroUpsAccessPoint)
            {
                var ust = baza.ZPliku<SelloDoAllegroUpsAccessPointUstawienia>(SelloDoAllegroUpsAccessPointUstawienia.NAZWA_PLIKU);
                return SelloDoAllegroUpsAccessPoint.Go(_paczka, ust, konto);
            }
            throw new NotImplementedException($"Brak konwersji z {_paczka.ToString()} do: {metoda}");
        }

        /// <summary>
        /// Has no local dispatch: metoda is forwarded to SelloDoApaczka, which decides how to
        /// handle it.
        /// </summary>
        public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
        {
            return SelloDoApaczka.Go(_paczka, SelloDoApaczkaUstawienia.Odczytaj(), konto, metoda);
        }

        /// <summary>
        /// Has no local dispatch: metoda is forwarded to SelloDoGeis.Konwetuj together with its
        /// static settings and the account.
        /// </summary>
        public ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto)
        {
            return SelloDoGeis.Konwetuj(_paczka, SelloDoGeisUstawienia.Odczytaj(), konto, metoda);
        }

        public ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
        {
            throw new NotImplementedException();
        }

        public string GetDaneDoWyboruMetody()
        {
            return _paczka.GetDaneDoWyboruMetody();
        }

        public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns an empty string, never null, when either the wrapped package or its
        /// IdUzytkownikaAllegro is null.
        /// </summary>
        public string GetIdKontaAllegro()
        {
            return _paczka?.IdUzytkownikaAllegro ?? string.Empty;
        }

        /// <summary>
        /// Exposes the wrapped package itself, for callers that need members not offered by
        /// IEksportowalny.
        /// </summary>
        public RekordPaczkiSello GetPaczka()
        {
            return _paczka;
        }
    }
}
