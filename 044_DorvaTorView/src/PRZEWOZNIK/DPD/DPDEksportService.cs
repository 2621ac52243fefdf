/*
 * Sends DPD shipments to the DPD web API, using one account and service instance per exporter.
 * Each shipment is validated locally first; local errors stop it from being sent. Any failure
 * reopens a resizable form until the call succeeds or the user skips. On success the shipment and
 * its messages are added to the history. If printing is enabled, the label is fetched separately,
 * saved and printed. The document overload wraps this and writes the dispatch record back to the
 * source document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.Dpd;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.PRZEWOZNIK.DPD.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.DPD
{
    public class DPDEksportService
    {
        private readonly KontoDPD _konto;
        private readonly DpdWebApiService _usluga;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarka;
        /// <summary>
        /// Mapping rules that are passed to WalidacjaDpd for each save. They come from the caller
        /// and are not changed here.
        /// </summary>
        private readonly List<MapowanieWalidacji> _mapowanieWalidacjis;

        public DPDEksportService(KontoDPD konto, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, List<MapowanieWalidacji> mapowanieWalidacjis)
        {
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _konto = konto;
            _usluga = new DpdWebApiService(_konto); 
            // The test environment is detected by looking for the substring "dpdservicesdemo" in
            // the service endpoint. This is worked out once, when the exporter is created.
            CzySrodowiskoTestowe = DpdWebApiService.Endpoint.Contains("dpdservicesdemo");
            _windowService = windowService;
            _messageService = messageService;
            _zapisywarka = zapisywarka;
            _mapowanieWalidacjis = mapowanieWalidacjis;
        }

        public bool CzySrodowiskoTestowe { get; private set; }


        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuDPD ustWydruku,IBazaUstawienPlikowych bazaUstawienPlikowych, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            // The cast assumes GetList returns a DPD shipment for this method and account. Any
            // other type throws InvalidCastException.
            var list = (ListDPD)dokument.GetList(metoda, _konto, bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);

            var dodanoList = ZapiszList(list, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, _windowService, _messageService,wyborOpakowan, bazaUstawien);

            if (dodanoList)
            {
                // The country dictionary comes from the history, so the dispatch record uses the
                // same country data as the stored entries.
                var sloKraje = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(list.GetRekordHistorii(sloKraje));
            }

            return dodanoList;
        }


        public bool ZapiszList(ListDPD lpDpd, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuDPD ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyborOpakowan wyborOpakowan,IBazaUstawien bazaUstawien)
        {
            bool dodanoList = false;
            bool saPominieteWymagane;

            StanPrzygotowaniaListu wynikZapisu = new StanPrzygotowaniaListu();
            // The form width carries over between passes. Zero means the form has not been shown
            // yet. The first display uses 880, and each later display reuses the width returned
            // from the last one, so the form reopens at the size the user left it.
            double szerokoscWyswietlarki = 0;

            var walidator = new WalidacjaDpd(_mapowanieWalidacjis);

            do
            {
                if (!czyEdycjaPrzedEksportem)
                {
                    // Local validation runs before every API call. If it finds errors, they are
                    // written into the current result and the API is not called, so the form shows
                    // them instead.
                    var bledyWalidacji = walidator.Waliduj(lpDpd);

                    if (bledyWalidacji.Any())
                    {
                        wynikZapisu.UstawBledyWalidacjiWlasnej(bledyWalidacji);
                    }
                    else
                    {

                        // Only the API call replaces wynikZapisu with a new result. The validation
                        // path changes the existing object.
                        wynikZapisu = _usluga.ZapiszList(lpDpd);
                    }
                    
                }
                else
                {
                    czyEdycjaPrzedEksportem = false;
                }


                // The form gets the history, the packaging choice and the feature flags from the
                // admin preferences, and its title comes from the export method and the account.
                if (wynikZapisu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var wyswietlarnaListu = new FormularzListuDPDViewModel(lpDpd, wynikZapisu.Bledy.ZlaczStringi(Environment.NewLine), historia, wynikZapisu, _windowService, _messageService, _wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);

                    var nazwaOkna = NazwaFormularza.Get(lpDpd.MetodaEksportu, _konto);

                    if (szerokoscWyswietlarki == 0)
                    {
                        szerokoscWyswietlarki = 880;
                    }

                    szerokoscWyswietlarki = windowService.ShowWindowResize(wyswietlarnaListu, nazwaOkna, szerokoscWyswietlarki);

                    saPominieteWymagane = wyswietlarnaListu.CzyPominiety;
                }
                else
                {
                    saPominieteWymagane = true;
                }
            } while (saPominieteWymagane == false);

            // The shipment is stored only after a successful API result. Validation errors or a
            // skip return false.
            if (wynikZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                lpDpd.SetNadanie(wynikZapisu.NumerListu, DateTime.Now);

                lpDpd.ID = historia.DodajList(lpDpd);
                _zapisywarka.ZapiszKomunikaty(lpDpd.ID, wynikZapisu.GetStanKomunikacji());

                dodanoList = true;

                if (ustWydruku.DrukujEtykietePrzyEksporcie)
                {
                    // The label is requested only when printing at export is enabled, so with
                    // printing off, no label is saved for the shipment. The request uses the
                    // foreign-address flag and the configured label format.
                    var wynik = _usluga.GetEtykiety(new List<ListDPD>() { lpDpd } ,lpDpd.CzyAdresZagraniczny, ustWydruku.FormatEtykiety);


                    if (wynik.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        // If the label response has no package number, the shipment number from
                        // the save result is used, so the stored label still has an identifier.
                        if (string.IsNullOrWhiteSpace(wynik.Plik.NumerPaczki))
                        {
                            wynik.Plik.NumerPaczki = wynikZapisu.NumerListu;
                        }

                        _zapisywarka.ZapiszEtykiete(lpDpd.ID, wynik.Plik);
                        // The label is saved only when it was fetched. A failed fetch still leaves
                        // the shipment stored and the method returning true.
                        WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance).Wydrukuj(wynik.Plik, ustWydruku.WysylajEtykietyDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet);
                    }
                }
            }

            return dodanoList;
        }

    }
}
