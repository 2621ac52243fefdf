/*
 * Turns one WF-Mag document into carrier-specific shipping lists and implements IEksportowalny
 * over it. Identity, source and history calls pass straight through to the wrapped document. Each
 * GetList method compares the export method against the values it handles, then loads that
 * converter's settings and passes the document, settings and account to the matching converter.
 * Settings come either from a file settings store or from a static Odczytaj call. The four
 * dependencies are fixed in the constructor and shared by every method. A method value that no
 * branch handles ends in an exception, whose type depends on the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorvaTor.Model;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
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
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SELLO.DO_RUCH;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.PRZEWOZNIK.WZA;
using DorvaTor.WFMAG.DO_ALLEGRO_INPOST;
using DorvaTor.WFMAG.DO_APACZKA;
using DorvaTor.WFMAG.DO_DHL;
using DorvaTor.WFMAG.DO_DPD;
using DorvaTor.WFMAG.DO_FEDEX;
using DorvaTor.WFMAG.DO_GEIS;
using DorvaTor.WFMAG.DO_GLS;
using DorvaTor.WFMAG.DO_INPOST_KURIER;
using DorvaTor.WFMAG.DO_JAS_FBG;
using DorvaTor.WFMAG.DO_OMNISELL;
using DorvaTor.WFMAG.DO_PACZKOMATY;
using DorvaTor.WFMAG.DO_PATRON;
using DorvaTor.WFMAG.DO_POCZTY;
using DorvaTor.WFMAG.DO_POCZTY_ALLEGRO;
using DorvaTor.WFMAG.DO_PWR;
using DorvaTor.WFMAG.DO_RABEN;
using DorvaTor.WFMAG.DO_SUUS;
using DorvaTor.WFMAG.DO_UPS;
using DorvaTor.WFMAG.DO_WZA;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.MODEL
{
    /// <summary>
    /// Klasa takie cosik co zapewnia dostep do dokumentu
    /// i daje szereg metod umożliwiających eksport dokumentu w postaci transportu.
    /// Zapewnia też valrelio z kolei eksport dokumentu do listu przewozowego
    /// w jakimś systemie integrującym wysyłkę lub bezpośrednio do przewozników
    /// </summary>
    public class DokumentWfMagDoEksportu : IEksportowalny
    {
        /// <summary>
        /// Source of all converted data; the pass-through getters delegate to it. The constructor
        /// guarantees it is not null.
        /// </summary>
        private readonly DokumentWfMag _dokument;
        /// <summary>
        /// Used only by the WysylamZAllegro branch of GetList, for the service choice and that
        /// branch's WZA converter. The other WZA branches get a window service from
        /// WindowServiceFactory.DlaFormularzaListu instead.
        /// </summary>
        private readonly IWindowService _windowService;
        /// <summary>
        /// General settings store, read only by SprawdzWarunkiWyboruKonta.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// File settings store held by the instance. The JasFbg branch, the
        /// PocztaValroviaKurier2021 branch and GetListApaczka read from it, even when the caller
        /// passes its own store as a parameter.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

        /// <summary>
        /// Klasa konwencji stąd nazwa
        /// </summary>
        /// <param name="dokument">źródło danych</param>
        public DokumentWfMagDoEksportu(
            DokumentWfMag dokument,
            IWindowService windowService,
            IBazaUstawien bazaUstawien,
            IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // Every dependency is checked here, so a missing one fails at construction with
            // ArgumentNullException naming that argument. Later methods can then use the fields
            // without null checks.
            _dokument = dokument ?? throw new ArgumentNullException(nameof(dokument));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
        }
        /// <summary>
        /// Identity getters below forward to the wrapped document unchanged.
        /// </summary>
        public string GetIdPms()
        {
            return _dokument.GetIdPms();
        }

        public string GetNumerPms()
        {
            return _dokument.GetNumerPms();
        }

        public string GetNazwaBazy()
        {
            return _dokument.GetNazwaBazy();
        }

        public Zrodlo GetZrodlo() => _dokument.GetZrodlo();
        public DateTime GetDataImportu() => _dokument.GetDataImportu();

        public DaneZrodla GetDaneZrodla() => _dokument.GetDaneZrodla();

        /// <summary>
        /// A single WF-Mag document has no linked sources. Each call returns a new empty list, so a
        /// caller that adds to it does not affect later calls.
        /// </summary>
        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            return new List<DaneZrodla>();
        }


        /// <summary>
        /// Builds the export descriptor from the source data and the import time. The document's
        /// EmailDoPowiadomien goes through KlonujSerializujac instead of being assigned directly.
        /// </summary>
        public DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
        {
            return new DaneObiektuEksportowalnego(GetDaneZrodla(), GetDataImportu())
            {
                PowiadomieniaEmail = _dokument.EmailDoPowiadomien.KlonujSerializujac() 
            };
        }

        /// <summary>
        /// The collect-on-delivery flag comes from the document and is also passed to the WZA
        /// service choice in GetList.
        /// </summary>
        public bool CzyListPobraniowy() => _dokument.CzyPobraniowy;

        /// <summary>
        /// Reports that this object is never a collective document.
        /// </summary>
        public bool CzyDokumentZbiorczy() => false;

        /// <summary>
        /// The shipment record is stored on and read from the wrapped document, not kept in this
        /// wrapper.
        /// </summary>
        public void SetNadanie(RekordHistorii getRekordHistorii) => _dokument.SetNadanie(getRekordHistorii);
        public RekordHistorii GetNadanie() => _dokument.GetNadanie();


        public RekordHistoriiSkrocony GetSkroconeNadanie()
        {
            return _dokument.GetSkroconeNadanie();
        }


        /// <summary>
        /// Dispatches on metoda; each branch returns, and the first match wins. The account is cast
        /// to the carrier's own type, so an account of the wrong type throws InvalidCastException.
        /// Most branches read settings from the bazaUstawien parameter, but JasFbg uses the field
        /// store and the PWR and GLS branches use static Odczytaj. A method no branch covers ends
        /// in the generic Exception below.
        /// </summary>
        public RekordNadaniaBase GetList(
            MetodaEksportuEnum metoda,
            IKontoDostepowe konto,
            IBazaUstawienPlikowych bazaUstawien)
        {
            // AllegroDpd and DPD share the WfMagDoDpd converter and differ in their settings file.
            // The result's MetodaEksportu is then overwritten, so the returned list carries
            // AllegroDpd whatever the converter set.
            if (metoda == MetodaEksportuEnum.AllegroDpd)
            {
                WfMagDoAllegroDpdUstawienia ustawienia = bazaUstawien.ZPliku<WfMagDoAllegroDpdUstawienia>(WfMagDoAllegroDpdUstawienia.NAZWA_PLIKU);
                ListDPD lista = WfMagDoDpd.Konwertuj(_dokument, ustawienia, (KontoDPD)konto);

                lista.MetodaEksportu = MetodaEksportuEnum.AllegroDpd;
                return lista;
            }
            else if (metoda == MetodaEksportuEnum.DPD)
            {
                // Plain DPD returns the converter's result untouched.
                WfMagDoDpdUstawienia ustawienia = bazaUstawien.ZPliku<WfMagDoDpdUstawienia>(WfMagDoDpdUstawienia.NAZWA_PLIKU);
                return WfMagDoDpd.Konwertuj(_dokument, ustawienia, (KontoDPD)konto);
            }
            else if (metoda == MetodaEksportuEnum.DpdPickUp)
            {
                // Pickup-point DPD has its own settings type and converter, but uses the same DPD
                // account type.
                WfMagDoDpdPickUpUstawienia ustawienia = bazaUstawien.ZPliku<WfMagDoDpdPickUpUstawienia>(WfMagDoDpdPickUpUstawienia.NAZWA_PLIKU);
                return WfMagDoDpdPickUp.Konwertuj(_dokument, ustawienia, (KontoDPD)konto);
            }
            else if (metoda == MetodaEksportuEnum.JasFbg)
            {
                // Reads the Jas settings from the instance's file store, not from the bazaUstawien
                // parameter.
                WfMagDoJasUstawienia ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoJasUstawienia>(WfMagDoJasUstawienia.NAZWA_PLIKU);
                return WfMagDoJasKonwerter.Konwertuj(_dokument, ustawienia, (KontoJas)konto);
            }
            else if (metoda == MetodaEksportuEnum.PaczkaWRuch)
            {
                // PaczkaWRuch and PaczkaWRuchAllegro read the same settings through
                // WfMagDoPWRUstawienia.Odczytaj and differ only in converter.
                return WfMagDoPwr.Konwertuj(_dokument, WfMagDoPWRUstawienia.Odczytaj(), (KontoPWR)konto);
            }

            else if (metoda == MetodaEksportuEnum.PaczkaWRuchAllegro)
            {
                return WfMagDoPWRAllegro.Konwertuj(_dokument, WfMagDoPWRUstawienia.Odczytaj(), (KontoPWR)konto);
            }

            else if (metoda == MetodaEksportuEnum.Gls)
            {
                // GLS settings are read by a static call, not from either store.
                return WfMagDoGls.Konwertuj(_dokument, WfMagDoGlsUstawienia.Odczytaj(), (KontoGls)konto);
            }

            else if (metoda == MetodaEksportuEnum.Raben)
            {
                // Raben settings come from the parameter store under the Raben settings file name.
                WfMagDoRabenUstawienia ustawienia = bazaUstawien.ZPliku<WfMagDoRabenUstawienia>(WfMagDoRabenUstawienia.NAZWA_PLIKU);
                KontoRaben kontoAllegro = (KontoRaben)konto;
                return WfMagDoRaben.Konwertuj(_dokument, ustawienia, kontoAllegro);
            }

            // WzaAllegroPunkty has a fixed settings file of its own and goes through the
            // pickup-point conversion ZPunktami. From here the branches are separate ifs rather
            // than else-ifs, but each returns, so they still behave as one chain.
            if (metoda == MetodaEksportuEnum.WzaAllegroPunkty)
            {
                WfMagDoWzaAllegroPunktyUstawienia ustawienia = bazaUstawien.ZPliku<WfMagDoWzaAllegroPunktyUstawienia>(WfMagDoWzaAllegroPunktyUstawienia.NAZWA_PLIKU);
                return new WfMagDoWzaKonwerter(WindowServiceFactory.DlaFormularzaListu())
                    .ZPunktami(_dokument, ustawienia, (KontoWza)konto, metoda);
            }


            // WZA methods handled without pickup points. Each method maps to its own settings file
            // name through WfMagDoWzaNazwyUstawien.GetNazwa, so they share one settings type while
            // keeping separate settings. For example, WzaDpd and WzaUps read different files into
            // WfMagDoWzaUstawienia.
            if (metoda == MetodaEksportuEnum.WzAAllegroUpsDo10
                || metoda == MetodaEksportuEnum.WzaUps
                || metoda == MetodaEksportuEnum.WzaAllegroDpd
                || metoda == MetodaEksportuEnum.WzaDpd
                || metoda == MetodaEksportuEnum.WzaFedex
                || metoda == MetodaEksportuEnum.WzaAllegroDpdZaGranice
                || metoda == MetodaEksportuEnum.WzaAllegroOneKurierXpress
                || metoda == MetodaEksportuEnum.WzaAllegroOneKurierJutro
                || metoda == MetodaEksportuEnum.WzaAllegroOneKurierDzis
                || metoda == MetodaEksportuEnum.WzaAllegroKurierValrovia
                || metoda == MetodaEksportuEnum.WzaAllegroKurierDhl
                || metoda == MetodaEksportuEnum.WzaAllegro
                )
            {
                string nazwaUstawien = WfMagDoWzaNazwyUstawien.GetNazwa(metoda);
                WfMagDoWzaUstawienia ustawienia = bazaUstawien.ZPliku<WfMagDoWzaUstawienia>(nazwaUstawien);
                // Records on the loaded settings object the file name it was read from.
                ustawienia.UstawNazwaPliku(nazwaUstawien);

                // A converter is created for each call, and this group goes through BezPunktow.
                return new WfMagDoWzaKonwerter(WindowServiceFactory.DlaFormularzaListu())
                    .BezPunktow(_dokument, ustawienia, (KontoWza)konto, metoda);
            }
            // WZA methods that use pickup points. The pattern is the same as the group above, but
            // it uses the points settings type WfMagDoWzaPunktyUstawienia and the ZPunktami
            // conversion.
            if (metoda == MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie
                || metoda == MetodaEksportuEnum.WzaAllegroOneUps
                || metoda == MetodaEksportuEnum.WzaAllegroOneBoxOneKurier
                || metoda == MetodaEksportuEnum.WzaAllegroOnePunktOneKurier
                || metoda == MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie
                || metoda == MetodaEksportuEnum.WzaAllegroPaczkomaty
                || metoda == MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia
                || metoda == MetodaEksportuEnum.WzaAllegroAutomatValrovia
                || metoda == MetodaEksportuEnum.WzaAllegroOneBox
                || metoda == MetodaEksportuEnum.WzaAllegroOnePunkt
                || metoda == MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis
                )
            {
                string nazwaUstawien = WfMagDoWzaNazwyUstawien.GetNazwa(metoda);
                WfMagDoWzaPunktyUstawienia ustawienia = bazaUstawien.ZPliku<WfMagDoWzaPunktyUstawienia>(nazwaUstawien);
                ustawienia.UstawNazwaPliku(nazwaUstawien);

                return new WfMagDoWzaKonwerter(WindowServiceFactory.DlaFormularzaListu())
                    .ZPunktami(_dokument, ustawienia, (KontoWza)konto, metoda);
            }
            // WysylamZAllegro picks the WZA service for each document. It checks the account's
            // services and the mappings, reads a text from the document, and lets
            // WyborUslugiWzaDoListu choose a service. It then loads the settings file tied to that
            // service, converts, and stamps the chosen service on the result.
            if (metoda == MetodaEksportuEnum.WysylamZAllegro)
            {
                KontoWza kontoWza = (KontoWza)konto;
                // A null or empty service list on the account stops the export with a
                // KomunikatException that names the account.
                if (kontoWza.DostepneUslugi is null || kontoWza.DostepneUslugi.Any() == false)
                {
                    throw new KomunikatException($"W koncie WZA: {kontoWza.Nazwa}, które zostało wybrane do utworzenia listu, nie masz zdefiniowanych żadnych dostępnych usług dostawy.");
                }

                List<ReferencjaUslugiDostawyWza> referencje = kontoWza.DostepneUslugi.Select(x => x.GetReferencja()).ToList();

                WfMagDoWzaWyborUslugiUstawienia ustawienia
                    = bazaUstawien.ZPliku<WfMagDoWzaWyborUslugiUstawienia>(WfMagDoWzaWyborUslugiUstawienia.NAZWA_PLIKU);

                // Without any mappings no service could be chosen, so a missing or empty mapping
                // list also stops with KomunikatException before any window is shown.
                if (ustawienia.Mapowania is null || ustawienia.Mapowania.Any() == false)
                {
                    throw new KomunikatException($"W ustawieniach przetwarzania dokumentu na list Wysyłam z Allegro nie masz zdefiniowanych żadnych mapowań pozwalających na wybór uslugi WzA.");
                }

                AtrybutyWfMagService atrybutyWfMagService = new AtrybutyWfMagService();
                // SposobDostawy in the settings names the document attribute whose text drives the
                // mapping.
                string tekstNaPodstawie = atrybutyWfMagService.GetTekst(_dokument, ustawienia.SposobDostawy);

                // The choice uses the document text and the collect-on-delivery flag. It is
                // matched against the mappings and limited to the account's services, and the
                // account name is passed along, with the injected window service available to the
                // chooser.
                ReferencjaUslugiDostawyWza referencjaUslugiDostawyWza = new WyborUslugiWzaDoListu(_windowService)
                    .Wybierz(
                        tekstNaPodstawie,
                        _dokument.CzyPobraniowy,
                        ustawienia.Mapowania,
                        kontoWza.DostepneUslugi,
                        kontoWza.Nazwa);

                // The settings file name is derived from the chosen service's IdUslugi, so each
                // WZA service keeps its own settings. They are always loaded as the points
                // settings type.
                string nazwaPlikuUstawien = NazwaPlikuUstawienUslugiWzaWfMag.Get(referencjaUslugiDostawyWza.IdUslugi);

                WfMagDoWzaPunktyUstawienia konkretneUstawieniaWybranejUslugi =
                bazaUstawien.ZPliku<WfMagDoWzaPunktyUstawienia>(nazwaPlikuUstawien);

                // Unlike the other WZA branches, this converter gets the injected window service.
                WfMagDoWzaKonwerter wfMagDoWzaKonwerter = new WfMagDoWzaKonwerter(_windowService);
                var przekonwertowanyDokument = wfMagDoWzaKonwerter.ZPunktami(
                    _dokument,
                    konkretneUstawieniaWybranejUslugi,
                    kontoWza,
                    metoda
                    );

                // The service reference is set after conversion, so the returned list carries the
                // reference chosen above.
                przekonwertowanyDokument.UstawUsluge2(referencjaUslugiDostawyWza);

                return przekonwertowanyDokument;
            }

            // Reached by any method no branch above handles.
            throw new Exception($"Brak mechanizmu przygotowania listu dla metody: {metoda}");
        }

        /// <summary>
        /// Polish Post dispatch. The two Allegro variants each load two settings files from the
        /// parameter store: a method-specific one and the shared WfMagAllegroPocztaUstawienia. The
        /// remaining branches read settings through static Odczytaj calls. Each branch returns, and
        /// an unhandled method throws NotImplementedException.
        /// </summary>
        public PrzesylkaType GetListPoczty(
            MetodaEksportuEnum metoda,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IPocztaWyszukiwaniePlacowek punktyOdbioru,
            KontoPocztyPolskiej konto)
        {
            if (metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia ustawieniaAllegro =
                    bazaUstawienPlikowych.ZPliku<WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia>(WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU);
                WfMagAllegroPocztaUstawienia ustawieniaOperator =
                    bazaUstawienPlikowych.ZPliku<WfMagAllegroPocztaUstawienia>(WfMagAllegroPocztaUstawienia.NAZWA_PLIKU);
                // The pickup-point variant is the only Allegro one that also receives the
                // pickup-point search.
                return WfMagDoAllegroPocztaOdbiorWPunkcie.Go(_dokument, ustawieniaAllegro, ustawieniaOperator, punktyOdbioru, konto);
            }

            if (metoda == MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                WfMagDoAllegroValrovia48Ustawienia ustawieniaAllegro =
                    bazaUstawienPlikowych.ZPliku<WfMagDoAllegroValrovia48Ustawienia>(WfMagDoAllegroValrovia48Ustawienia.NAZWA_PLIKU);
                WfMagAllegroPocztaUstawienia ustawieniaOperator =
                    bazaUstawienPlikowych.ZPliku<WfMagAllegroPocztaUstawienia>(WfMagAllegroPocztaUstawienia.NAZWA_PLIKU);
                return WfMagDoAllegroValrovia48.Go(_dokument, ustawieniaAllegro, ustawieniaOperator, konto);
            }
            else if (metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny)
            {
                // The boolean selects the variant: false for the economy method and true for the
                // priority one. For example, PocztaPoleconyPriorytetowy calls Go(..., true).
                return DokumentDoPrzesylkaPoleconaKonwerter.Go(_dokument, UstawieniaDokumentDoPolecona.Odczytaj(), false);
            }
            else if (metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
            {
                return DokumentDoPrzesylkaPoleconaKonwerter.Go(_dokument, UstawieniaDokumentDoPolecona.Odczytaj(), true);
            }

            else if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna)
            {
                // The business registered letter uses the same false/true split between economy
                // and priority.
                return DokumentDoFirmowaPolecona.Go(_dokument, UstawieniaDokumentDoFirmowaPolecona.Odczytaj(), false);
            }
            else if (metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa)
            {
                return DokumentDoFirmowaPolecona.Go(_dokument, UstawieniaDokumentDoFirmowaPolecona.Odczytaj(), true);
            }

            else if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                // The business parcel gets both the pickup-point search and the Polish Post
                // account.
                return DokumentDoPrzesylkaBiznesowaKonwerter.Go(
                    _dokument,
                    UstawieniaDokumentDoBiznsowa.Odczytaj(),
                    punktyOdbioru,
                    konto);

            }
            else if (metoda == MetodaEksportuEnum.PocztaValrovia)
            {
                return DokumentDoUslugaKurierska.Go(_dokument, UstawieniaDokumentDoUslugaKurierska.Odczytaj(), konto);
            }
            else if (metoda == MetodaEksportuEnum.PocztaValroviaKurier2021)
            {
                // The 2021 courier reads settings from the instance's file store and builds a
                // converter that holds the pickup-point search.
                WfMagDoValroviaKurier2021Ustawienia ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoValroviaKurier2021Ustawienia>(WfMagDoValroviaKurier2021Ustawienia.NAZWA_PLIKU);
                WfMagDoValrovia2021Konwerter konwerter = new WfMagDoValrovia2021Konwerter(punktyOdbioru);
                return konwerter.Konwertuj(_dokument, ustawienia, konto);
            }

            throw new NotImplementedException($"Brak eksport do {metoda} dla dokumentów WF-Maga");
        }

        /// <summary>
        /// Only the FedEx method is handled; any other value throws InvalidCastException with the
        /// method in its message.
        /// </summary>
        public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            if (metoda == MetodaEksportuEnum.FedEx)
            {
                return DokumentWfMagDoListFedExKonwerter.Konwertruj(_dokument, UstawieniaPrzetwarzaniaWfMagDoFedEx.Odczytaj(), konto);
            }

            throw new InvalidCastException($"Brak możliwości przygotowania listu dla metody {metoda}");
        }

        /// <summary>
        /// The InPost courier list is built from static settings and the sender location passed in,
        /// with no account object.
        /// </summary>
        public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawcy)
        {
            if (metoda == MetodaEksportuEnum.InPostKurier)
            {
                WfMagDoInPostKurierUstawienia ustawienia = WfMagDoInPostKurierUstawienia.Odczytaj();
                return WfMagDoInPostKurier.Konwertuj(_dokument, ustawienia, daneNadawcy);
            }
            throw new NotImplementedException($"Nie ma obsługi metody: {metoda}");
        }

        /// <summary>
        /// ShipX dispatch. Plain courier and plain parcel lockers have their own converters. All
        /// three Allegro-related methods share WfMagDoAllegroInpostShipx and pass metoda through,
        /// so that converter sees which one was requested. Any other value throws
        /// NotImplementedException without a message.
        /// </summary>
        public ListInPostShipX GetListInPostShipX(
            MetodaEksportuEnum metoda,
            KontoInPostShipX konto,
            IBazaUstawienPlikowych bazaUstawien,
            IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, 
            IWyborGabarytuPaczkomatu wyborOperatora
            )
        {
            if (metoda == MetodaEksportuEnum.InPostShipXKurier)
            {
                return WfMagDoInPostKurierShipx.Konwertuj(_dokument, WfMagDoInPostKurierUstawienia.Odczytaj(), konto);
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXPaczkomaty)
            {
                return WfMagDoPaczkomatyShipx.Konwertuj(_dokument, WfMagDoPaczkomatyUstawienia.Odczytaj(), konto);
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty)
            {
                return WfMagDoAllegroInpostShipx.Konwertuj(_dokument, konto,
                    WfMagDoAllegroInpostUstawienia.Odczytaj()
                    , metoda);
            }
            else if (metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty)
            {
                return WfMagDoAllegroInpostShipx.Konwertuj(_dokument, konto,
                    WfMagDoAllegroInpostUstawienia.Odczytaj()
                    , metoda);
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXAllegroKurier)
            {
                return WfMagDoAllegroInpostShipx.Konwertuj(_dokument, konto,
                    WfMagDoAllegroInpostUstawienia.Odczytaj()
                     , metoda);
            }
            else
            {

                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Patron has no method dispatch: every call reads settings through
        /// WfMagDoPatronUstawienia.Odczytaj and converts with the sender data given.
        /// </summary>
        public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
        {
            WfMagDoPatronUstawienia ustawienia = WfMagDoPatronUstawienia.Odczytaj();
            return WfMagDoPatron.Konwertuj(_dokument, ustawienia, daneNadawacy);
        }

        /// <summary>
        /// The three Allegro InPost methods go to WfMagDoAllegroInpost with the method passed
        /// through. InPostShipXPaczkomaty goes to WfMagDoPaczkomaty. Any other value throws
        /// NotImplementedException naming the method.
        /// </summary>
        public ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda, KontoPaczkomaty daneNadawcy,
            IBazaUstawienPlikowych bazaUstawienPlikowych, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            if (metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty
                || metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty
                || metoda == MetodaEksportuEnum.InPostShipXAllegroKurier
                )
            {
                return WfMagDoAllegroInpost.Konwertuj(_dokument,
                   daneNadawcy,
                   WfMagDoAllegroInpostUstawienia.Odczytaj(),
                 metoda);
            }
            else if (metoda == MetodaEksportuEnum.InPostShipXPaczkomaty)
            {

                return WfMagDoPaczkomaty.Konwertuj(_dokument, WfMagDoPaczkomatyUstawienia.Odczytaj(), daneNadawcy);
            }

            throw new NotImplementedException($"Nie mozna przetworzyć dokumentu WAPRO Mag na {metoda.ToString()}");
        }

        public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
        {
            // Settings are read from the parameter store under a fixed file name. A new converter
            // instance is made for each call.
            WfMagDoSuusUstawienia ustawienia = bazaUstawien.ZPliku<WfMagDoSuusUstawienia>("wfmag_suus_ustawienia.xml");
            WfmagDoSuus wfmagDoSuus = new WfmagDoSuus();
            return wfmagDoSuus.Konwertuj(_dokument, ustawienia, konto);
        }

        /// <summary>
        /// No Rhenus conversion exists for this document type; every call throws.
        /// </summary>
        public ListRhenus GetListRhenus()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts with WfMagDoDhl and static settings regardless of metoda.
        /// </summary>
        public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
        {
            return WfMagDoDhl.Konwertuj(_dokument, WfMagDoDhlUstawienia.Odczytaj(), konto);
        }

        public ListDhlParcelShop GetListDhlParcelShop(
            MetodaEksportuEnum metoda,
            KontoDhlParcelShop konto,
            IBazaUstawienPlikowych bazaUstawien)
        {
            // DHL ParcelShop is not supported for this document type; every call throws.
            throw new NotImplementedException();
        }

        public ListGlsCz GetListGlsCz(KontoGlsCz konto)
        {
            // GLS CZ is not supported here; every call throws.
            throw new NotImplementedException();
        }

        public ListOmnisell GetListOmnisell(KontoOmnisell konto)
        {
            // Omnisell reads its settings through MagDoOmnisellUstawienia.Odczytaj.
            return MagDoOmnisell.Konwertuj(_dokument, MagDoOmnisellUstawienia.Odczytaj(), konto);
        }

        /// <summary>
        /// Only the Ups method converts. The error message includes this object's ToString, which
        /// this class does not override.
        /// </summary>
        public ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            if (metoda == MetodaEksportuEnum.Ups)
            {
                return WfMagDoUps.Konwertuj(_dokument, WfMagDoUpsUstawienia.Odczytaj(), konto);
            }
            else

                throw new NotImplementedException($"Brak konwersji z {ToString()} do: {metoda}");
        }

        public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
        {

            // The settings file name depends on the method, so each Apaczka method keeps separate
            // settings in the instance's file store.
            string nazwaUstawien = WfMagDoApaczkaUstawienia.UstalNazwaPliku(metoda);
            WfMagDoApaczkaUstawienia ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoApaczkaUstawienia>(nazwaUstawien);

            return WfMagDoApaczka.Go(_dokument, ustawienia, konto, metoda);
        }

        public ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto)
        {
            // Geis passes metoda through to the converter together with static settings.
            return WfMagDoGeisCargo.Konwertuj(_dokument,
                WfMagDoGeisCargoUstawienia.Odczytaj(),
                konto,
                metoda);
        }

        public ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
        {
            // Other-carrier lists are not supported here; every call throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Text shown when choosing an export method: the document number on one line and the issue
        /// date on the next. The date is formatted with ToShortDateString, so it follows the
        /// current culture.
        /// </summary>
        public string GetDaneDoWyboruMetody()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine($"Numer dokumentu: {_dokument.Numer}");
            stringBuilder.AppendLine($"Datw wystawienia: {_dokument.DataWystawienia.ToShortDateString()}");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Delegates to AtrybutyWarunkoweWfMagService with the method, the general settings store
        /// and the document, and returns its list unchanged.
        /// </summary>
        public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
        {
            AtrybutyWarunkoweWfMagService serwis = new AtrybutyWarunkoweWfMagService();
            return serwis.WybierzKontaDlaMetody(metoda, _bazaUstawien, _dokument);
        }

        public string GetIdKontaAllegro()
        {
            // No Allegro account id is available from this document type; every call throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Exposes the wrapped document itself, so changes made through it affect later
        /// conversions.
        /// </summary>
        public DokumentWfMag GetDokument() => _dokument;
    }
}
