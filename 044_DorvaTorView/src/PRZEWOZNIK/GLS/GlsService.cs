/*
 * Saves a GLS consignment through the Ade2 API and reopens the consignment form until the API
 * accepts it or the user skips it. The first ZapiszList overload builds a ListGls from an
 * exportable source, adds the source data and account, and passes it to the second overload. On
 * success it writes the resulting history record back onto the source. The second overload runs
 * the retry loop, then records an accepted consignment in Historia, stores the API messages and
 * label, and may print the label.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.External.Gls;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using EnvironmentD = System.Environment;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GLS
{
    public static class GlsService
    {
        /// <summary>
        /// Returns the second overload's result unchanged; the source gets its dispatch record only
        /// when that result is true, so a skipped or rejected consignment leaves it as it was.
        /// </summary>
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja, UstawieniaGls ustawienia, KontoGls wybraneKonto, UstawieniaWydrukuGls ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            var list = (ListGls)doEksportu.GetList(MetodaEksportuEnum.Gls, wybraneKonto, bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);
            var udalosieZapisac = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, ustWydruku, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka, wyborOpakowan, bazaUstawien);
            if (udalosieZapisac)
            {
                // The country dictionary chosen for historia is what GetRekordHistorii uses to
                // build the record that SetNadanie stores on the source.
                var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(slownikKrajow));
            }

            return udalosieZapisac;
        }

        /// <summary>
        /// Returns true only when the API's last status is PrzygotowanoList or
        /// PrzygotowanoListBladPobrania. When czyEdycja is true the form opens once before the
        /// first API call.
        /// </summary>
        public static bool ZapiszList(ListGls list, Historia historia, bool czyEdycja, UstawieniaGls ustawienia, KontoGls wybraneKonto, UstawieniaWydrukuGls ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            #region ZapiszList
            var czyUdalosieZapisac = false;
            var pomin = false;

            list.NazwaKonta = wybraneKonto.Nazwa;
            list.GuidKonta = wybraneKonto.Id;
            var ade2Api = new Ade2ApiService(wybraneKonto);
            StanPrzygotowaniaListuZEtykieta stanZapisu = new StanPrzygotowaniaListuZEtykieta();
            // Zero means the form has not been shown yet. The first showing uses 880, and later
            // ones reuse the height ShowWindowResize returns, so a resized window keeps its size
            // when reopened after a rejection.
            double wysokoscOkna = 0;

            // Each pass sends the list to the API, and a rejection shows the form with the errors
            // joined one per line. The loop ends only on an accepted status or when the form
            // reports CzyPominiety.
            do
            {
                var tekstBledu = string.Empty;
                if (czyEdycja)
                {
                    var listGlsViewModel = new FormularzListuGlsViewModel(list, tekstBledu, true, historia, stanZapisu, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
                    var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                    if (wysokoscOkna == 0) wysokoscOkna = 880;
                    wysokoscOkna = windowService.ShowWindowResize(listGlsViewModel, nazwaFormularza, wysokoscOkna);
                    pomin = listGlsViewModel.CzyPominiety;
                    if (pomin) break;
                    // Cleared so later passes go straight to the API; after this the form
                    // reappears only to show rejection errors.
                    czyEdycja = false;
                }
                stanZapisu = ade2Api.ZapiszList(list, ustWydruku.FormatEtykiety);
                if (stanZapisu.Status != StatusPrzygotowaniaListu.PrzygotowanoList && stanZapisu.Status != StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
                {
                    tekstBledu = Laczenie.ZlaczStringi(stanZapisu.Bledy, EnvironmentD.NewLine);
                    var listGlsViewModel = new FormularzListuGlsViewModel(list, tekstBledu, true, historia, stanZapisu, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
                    var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                    if (wysokoscOkna == 0) wysokoscOkna = 880;
                    wysokoscOkna = windowService.ShowWindowResize(listGlsViewModel, nazwaFormularza, wysokoscOkna);
                    pomin = listGlsViewModel.CzyPominiety;
                }
                else pomin = true;
            } while (!pomin);

            if (stanZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoList || stanZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
            {
                // IdPrzygotowalni is set only when the API returned an operator id; a blank id
                // leaves the list's current value.
                if (!string.IsNullOrWhiteSpace(stanZapisu.IdListuOperator)) list.IdPrzygotowalni = System.Convert.ToInt32(stanZapisu.IdListuOperator);
                list.NumerListu = stanZapisu.NumerListu;
                list.SetNadanie(stanZapisu.NumerListu, System.DateTime.Now);
                list.MetodaEksportu = MetodaEksportuEnum.Gls;
                // The ID returned by DodajList keys the messages and label saved next, so it must
                // be assigned first.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, stanZapisu.GetStanKomunikacji());
                if (stanZapisu.Plik != null) zapisywarka.ZapiszEtykiete(list.ID, stanZapisu.Plik);
                czyUdalosieZapisac = true;
                // Printing needs the full PrzygotowanoList status, so a consignment saved with
                // PrzygotowanoListBladPobrania is not printed. Pick&Ship and Pick&Return
                // consignments are never printed here.
                if (stanZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    if (!list.Uslugi.PickAndShip && !list.Uslugi.PickAndReturn)
                    {
                        if (ustWydruku.DrukujEtykietePrzyEksporcie)
                        {
                            Drukowanie.WydrukujEtykietePdf(stanZapisu.Plik.Zawartosc, stanZapisu.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                }

            }
            #endregion

            return czyUdalosieZapisac;
        }
    }
}
