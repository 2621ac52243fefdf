/*
 * Registers a GEIS shipment for a document and prints its labels. The public overload builds a
 * ListGeis from the exportable document and passes it to the internal overload. The internal
 * overload can first open the edit form, then submits the list to GeisApiService in a loop until
 * the service accepts it or the user skips it in the error form. An accepted list is stored in the
 * history, and its messages and labels go through the injected saver. Only then is a history
 * record written back to the source document. The account given to the constructor configures the
 * API service and is stamped onto each list this class submits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.Geis;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GEIS
{
    public class GeisService
    {
        /// <summary>
        /// Account used to build _usluga; its Id and Nazwa are copied onto each list before it is
        /// submitted.
        /// </summary>
        private KontoGeis _konto;
        private GeisApiService _usluga;
        /// <summary>
        /// Receives the communication messages and label files, keyed by the list ID that the
        /// history assigns.
        /// </summary>
        private IZapisywanieDanychListu _zapisywarka;


        public GeisService(KontoGeis konto, IZapisywanieDanychListu zapisywarka)
        {
            this._konto = konto;
            this._usluga = new GeisApiService(_konto);
            this._zapisywarka = zapisywarka;
        }

        /// <summary>
        /// Returns the result of the internal overload. The history record is attached to the
        /// document only when that result is true, so a skipped or cancelled list leaves the
        /// document unchanged.
        /// </summary>
        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia,
            bool czyEdycjaPrzedEksportem, UstawieniaWydrukuGeis ustWydruku, IWindowService windowService,
            IMessageBoxService messageBox, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            ListGeis listGeis = dokument.GetListGeis(metoda, _konto);

            // Source data is stored on the list before submission, so it is part of the list the
            // history records on success.
            listGeis.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), _konto);

            bool nadanieOk = ZapiszList(listGeis, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, windowService,
                messageBox, slownikPaczek, wyszukiwarkaKontrahentow);
            if (nadanieOk)
            {
                IHistoriaSlownikKrajow noweWartosciSlownikow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(listGeis.GetRekordHistorii(noweWartosciSlownikow));
            }

            return nadanieOk;
        }

        /// <summary>
        /// Returns true only when the service accepted the list and it was added to the history.
        /// Cancelling the pre-export form returns false without calling the service, and skipping
        /// the error form ends the loop with false.
        /// </summary>
        internal bool ZapiszList(ListGeis listGeis, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem,
            UstawieniaWydrukuGeis ustWydruku, IWindowService windowService, IMessageBoxService messageBox,
            IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            // zapisanoList is the return value. czyListPrzyjety only ends the loop and is also set
            // when the user gives up.
            bool zapisanoList = false;
            bool czyListPrzyjety = false;

            listGeis.GuidKonta = _konto.Id;
            listGeis.NazwaKonta = _konto.Nazwa;

            StanPrzygotowaniaListu listPrzygotowany = new StanPrzygotowaniaListu();

            // Names of active entries in the KodyJednManipulacyjnychGeis dictionary, handed to
            // every form this method opens.
            List<string> slownikKrajow =
            (from s in historia.WartosciSlownikowe
                where s.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.KodyJednManipulacyjnychGeis && s.Audyt.CzyAktywny
                select s.Nazwa).ToList();
            if (czyEdycjaPrzedEksportem)
            {
                FormularzListuGeisViewModel listGeisVM =
                    new FormularzListuGeisViewModel(listGeis, string.Empty, historia, slownikKrajow,
                        listPrzygotowany, windowService, messageBox, czyEdycjaPrzedEksportem,wyszukiwarkaKontrahentow);
                System.Windows.Window window = new VIEW.FormularzListuGeisView(listGeisVM);
                window.Title = NazwaFormularza.Get(metoda, _konto);
                window.ShowDialog();
                // CzyPominiety means the user skipped the list, so nothing is submitted. Otherwise
                // the edited copy replaces the list.
                if (!listGeisVM.CzyPominiety)
                {
                    listGeis = listGeisVM.WyswietlonyList;
                }
                else
                {
                    return false;
                }
            }

            do
            {
                // Each pass submits the current list, which may have been edited in the error form
                // on the previous pass.
                listPrzygotowany = _usluga.PrzygotujList(listGeis);
                if (listPrzygotowany.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    listGeis.SetNadanie(listPrzygotowany.NumerListu, DateTime.Now);

                    if (listPrzygotowany.Podpaczki.Any())
                    {
                        // Sub-package numbers are copied by position, so listGeis.Podpaczki must
                        // hold at least as many items as the response returns.
                        for (int i = 0; i < listPrzygotowany.Podpaczki.Count; i++)
                        {
                            PrzygotowaniaPodpaczka podpaczka = listPrzygotowany.Podpaczki[i];
                            listGeis.Podpaczki[i].NumerPodpaczki = podpaczka.NumerPodpaczki;
                        }
                    }

                    // DodajList must run first because the ID it returns keys the messages and
                    // labels saved next.
                    listGeis.ID = historia.DodajList(listGeis);
                    _zapisywarka.ZapiszKomunikaty(listGeis.ID, listPrzygotowany.GetStanKomunikacji());
                    zapisanoList = true;
                    czyListPrzyjety = true;

                    List<string> numeryPaczek = new List<string>();
                    // Parcel prints one label per sub-package; for example, three sub-packages
                    // give three numbers. Cargo prints a single label under the list number. Any
                    // other channel throws after the list is already in the history.
                    if (listGeis.KanalDystrybucji == KanalDystrybucjiGeis.Parcel)
                    {
                        numeryPaczek = listPrzygotowany.Podpaczki.Select(x => x.NumerPodpaczki).ToList();
                    }
                    else if (listGeis.KanalDystrybucji == KanalDystrybucjiGeis.Cargo)
                    {
                        numeryPaczek = new List<string>() {listPrzygotowany.NumerListu};
                    }
                    else
                    {
                        throw new Exception(
                            $"Nieprawidłowy kanał dystrybucji '{listGeis.KanalDystrybucji}'. Nie można ustalić numerów paczek do wydruku.");
                    }

                    var odpowiedzDrukowania = _usluga.DrukujEtykiete(listGeis.KanalDystrybucji, numeryPaczek,
                                    ustWydruku.FormatEtykiety, ustWydruku.RozdzielczoscEtykiety,
                                    ustWydruku.PozycjaEtykiety);
                    // If the label was not fetched, nothing is saved or printed, but the method
                    // still returns true because the list was stored.
                    if (odpowiedzDrukowania.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        _zapisywarka.ZapiszEtykiete(listGeis.ID, odpowiedzDrukowania.Pliki);
                        foreach (ZwroconaEtykieta plik in odpowiedzDrukowania.Pliki)
                        {
                            // Each returned PDF is printed or copied according to the print
                            // settings and the AdminPrefs paths.
                            Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, listGeis.NumerListu,
                                ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                }
                else
                {
                    // The service errors are joined one per line and shown in the form, so the
                    // user can correct the list.
                    string bledy = listPrzygotowany.Bledy.ZlaczStringi(Environment.NewLine);

                    FormularzListuGeisViewModel listGeisVM =
                        new FormularzListuGeisViewModel(listGeis, bledy, historia, slownikKrajow, listPrzygotowany,
                            windowService, messageBox, czyEdycjaPrzedEksportem, wyszukiwarkaKontrahentow);
                    System.Windows.Window window = new VIEW.FormularzListuGeisView(listGeisVM);
                    window.Title = NazwaFormularza.Get(metoda, _konto);
                    window.ShowDialog();
                    // Confirming keeps the loop going with the edited list. Skipping ends it while
                    // zapisanoList stays false.
                    if (!listGeisVM.CzyPominiety)
                    {
                        listGeis = listGeisVM.WyswietlonyList;
                        czyListPrzyjety = false;
                    }
                    else
                    {
                        czyListPrzyjety = true;
                    }
                }
            } while (!czyListPrzyjety);

            return zapisanoList;
        }
    }
}
