/*
 * Submits a DPD shipment through a web API service built for one account. Until the service
 * accepts the shipment or the user skips it, the editing form keeps reopening with the returned
 * errors. On acceptance the shipment gets its number and send time, is added to the history, and
 * its exchange messages are saved. A label may then be fetched, saved and printed. The
 * document-based overload first builds the shipment from the document and afterwards attaches the
 * history record to that document.
 */
using DorvaTor.External.Dpd;
using Dpd = DorvaTor.External.Dpd;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.DPD.VIEW;
using System.Collections.Generic;
using DorvaTor.Model.SLOWNIKI;

namespace DorvaTor.View.PRZEWOZNIK.DPD
{
    public class DPDService
    {
        private KontoDPD _konto;
        private DpdWebApiService _usluga;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarka;

        public DPDService(KontoDPD konto, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _konto = konto;
            // One API service per instance, bound to this account; every submit and label request
            // below goes through it.
            _usluga = new DpdWebApiService(_konto);
            // Evaluated once here from the static endpoint: true when the endpoint address
            // contains the demo host marker.
            CzySrodowiskoTestowe = DpdWebApiService.Endpoint.Contains("dpdservicesdemo");
            _windowService = windowService;
            _messageService = messageService;
            _zapisywarka = zapisywarka;
        }

        public bool CzySrodowiskoTestowe { get; private set; }

        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuDPD ustWydruku, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            // The cast expects GetList to produce a ListDPD for a DPD account; the source data and
            // import date are copied onto it before submission.
            var lpDpd = (ListDPD)dokument.GetList(metoda, _konto, bazaUstawienPlikowych);
            lpDpd.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), _konto);

            // The instance's own window and message services are passed on to the shared overload.
            bool czyPrzygotowano = ZapiszList(lpDpd, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, _windowService, _messageService, wyborOpakowan, bazaUstawien);

            if (czyPrzygotowano)
            {
                // The record is attached to the document only after a successful submit.
                IHistoriaSlownikKrajow Slowniki = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(lpDpd.GetRekordHistorii(Slowniki));
            }

            return czyPrzygotowano;
        }

        /// <summary>
        /// Returns true only when the API accepted the list; skipping the form returns false and
        /// writes nothing to the history.
        /// </summary>
        public bool ZapiszList(ListDPD lpDpd, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuDPD ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            bool czyPrzygotowano = false;

            bool czyPominieto;
            // Replaced by each API response; when editing before export, the first pass works with
            // this initial state instead of a response.
            StanPrzygotowaniaListu stanPrzygotowaniaListu = new StanPrzygotowaniaListu();
            // Zero means no form has been shown yet; after that it holds the width returned by the
            // last form, so a reopened form keeps the user's size.
            double szerokoscOkna = 0;

            do
            {
                // When editing before export, the first pass makes no call and clears the flag, so
                // every later pass submits the edited list.
                if (!czyEdycjaPrzedEksportem)
                {
                    stanPrzygotowaniaListu = _usluga.ZapiszList(lpDpd);
                }
                else
                {
                    czyEdycjaPrzedEksportem = false;
                }

                // Any state other than accepted opens the form, with the errors joined one per
                // line.
                if (stanPrzygotowaniaListu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    FormularzListuDPDViewModel okno = new FormularzListuDPDViewModel(lpDpd, 
                        Laczenie.ZlaczStringi(stanPrzygotowaniaListu.Bledy, System.Environment.NewLine), 
                        historia, 
                        stanPrzygotowaniaListu, 
                        _windowService, 
                        _messageService,
                        _wyszukiwarkaKontrahentow, 
                        wyborOpakowan,
                        AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);


                    string nazwaFormularza = NazwaFormularza.Get(lpDpd.MetodaEksportu, _konto);

                    if(szerokoscOkna == 0)
                    {
                        // Default width for the first display only.
                        szerokoscOkna = 880;
                    }

                    szerokoscOkna = windowService.ShowWindowResize(okno, nazwaFormularza, szerokoscOkna);

                    // Closing the form without skipping loops back and submits the edited list
                    // again.
                    czyPominieto = okno.CzyPominiety;
                }
                else
                {
                    // Accepted, so the loop ends without showing the form.
                    czyPominieto = true;
                }
            } while (!czyPominieto);

            if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The number from the API becomes the shipment number, with the current local time
                // as the send time.
                lpDpd.SetNadanie(stanPrzygotowaniaListu.NumerListu, System.DateTime.Now);

                // DodajList must run first: the ID it returns keys both the saved messages and the
                // saved label.
                lpDpd.ID = historia.DodajList(lpDpd);
                _zapisywarka.ZapiszKomunikaty(lpDpd.ID, stanPrzygotowaniaListu.GetStanKomunikacji());

                czyPrzygotowano = true;
                if (ustWydruku.DrukujEtykietePrzyEksporcie)
                {
                    // Labels are requested for this one list; a failed fetch is not reported and
                    // the method still returns true.
                    StanOdpowiedziPobraniaPliku odpowiedzetykieta = _usluga.GetEtykiety(new List<ListDPD>() { lpDpd }, lpDpd.CzyAdresZagraniczny, ustWydruku.FormatEtykiety);

                    if (odpowiedzetykieta.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        // A label without a parcel number takes the shipment number, so an empty
                        // value becomes the number returned by the submit.
                        if (string.IsNullOrWhiteSpace(odpowiedzetykieta.Plik.NumerPaczki))
                        {
                            odpowiedzetykieta.Plik.NumerPaczki = stanPrzygotowaniaListu.NumerListu;
                        }

                        _zapisywarka.ZapiszEtykiete(lpDpd.ID, odpowiedzetykieta.Plik);

                        Drukowanie.WydrukujEtykietePdf(odpowiedzetykieta.Plik.Zawartosc, stanPrzygotowaniaListu.NumerListu, ustWydruku.WysylajEtykietyDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }

            return czyPrzygotowano;
        }
    }
}
