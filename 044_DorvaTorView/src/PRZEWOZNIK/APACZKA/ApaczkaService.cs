/*
 * Creates shipments through an API client bound to one account. The user may edit a shipment in a
 * modal form before the first attempt. After a failed attempt the same form reopens, and this
 * repeats until the API prepares the shipment or the user skips. On success the shipment is added
 * to the history, and its messages and downloaded label file are stored through the injected
 * saver. The label PDF is then passed to the printing routine. The document overload builds the
 * shipment, runs the shipment overload, and on success writes the resulting record back to the
 * document.
 */
using System;
using System.Windows;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.External.Apaczka;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEW;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA
{
    /// <summary>
    /// Holds one account and the API client built from it in the constructor, so every shipment
    /// this instance prepares goes through that account.
    /// </summary>
    public class ApaczkaService
    {
        private KontoApaczka _konto;
        private ApaczkaApiService _usluga;

        /// <summary>
        /// Stores messages and label files, keyed by the ID the history assigns to the shipment.
        /// </summary>
        private IZapisywanieDanychListu _zapisywarka;

        public ApaczkaService(KontoApaczka konto, IZapisywanieDanychListu zapisywarka)
        {
            _konto = konto;
            _usluga = new ApaczkaApiService(_konto);
            _zapisywarka = zapisywarka;
        }


        /// <summary>
        /// Builds a shipment for the export method and account and attaches the document's source
        /// data and import date before delegating. Only when that call returns true is the history
        /// record, converted with the country dictionary chosen for this history, set on the
        /// document.
        /// </summary>
        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuApaczka ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            ListApaczka list = dokument.GetListApaczka(metoda, _konto);
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), _konto);
            bool efekt = ZapiszList(list, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, windowService, messageService, wyszukiwarkaKontrahentow);
            if (efekt)
            {
                var slConvert = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(list.GetRekordHistorii(slConvert));
            }

            return efekt;
        }

        /// <summary>
        /// Returns true only if the API prepared the shipment. Skipping a form returns false, even
        /// after earlier failed attempts.
        /// </summary>
        public bool ZapiszList(ListApaczka listApaczka, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuApaczka ustWydruku, 
            IWindowService windowService,
            IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            bool efekt = false;
            bool zakoncz = false;

            // Set before any form or API call, so both the edited and the saved shipment carry the
            // account's Id.
            listApaczka.GuidKonta = _konto.Id;
            // A fresh state for the pre-export form; each loop pass replaces it with the API
            // result.
            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();

            if (czyEdycjaPrzedEksportem)
            {
                FormularzListuApaczkaViewModel vm =
                    new FormularzListuApaczkaViewModel(listApaczka, string.Empty, historia, KrajeApaczka.Instance.GetKraje(), stan, windowService, messageService,wyszukiwarkaKontrahentow);
                new FormularzListuApaczkaView(vm).ShowDialog();
                // Skipping the pre-export form aborts before any API call is made.
                if (!vm.CzyPominiety)
                {
                    listApaczka = vm.WyswietlonyList;
                }
                else
                {
                    return false;
                }
            }

            // Each pass sends the current shipment. A failure reopens the form showing the errors,
            // and a corrected shipment is sent on the next pass.
            do
            {
                stan = _usluga.PrzygotujList(listApaczka);

                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    listApaczka.SetNadanie(stan.NumerListu, DateTime.Now);
                    // The operator's ID arrives as a string. long.Parse throws if it is not a
                    // whole number, and by then the dispatch number has already been set.
                    listApaczka.IdentyfikatorApaczka = long.Parse(stan.IdListuOperator);
                    // The ID returned by the history is the key used below for the stored messages
                    // and label.
                    listApaczka.ID = historia.DodajList(listApaczka);

                    _zapisywarka.ZapiszKomunikaty(listApaczka.ID, stan.GetStanKomunikacji());                 
                    efekt = true;
                    // Success ends the loop even if the label download below fails; the result
                    // stays true.
                    zakoncz = true;

                    var odpowiedz = _usluga.DrukujEtykiete(listApaczka.IdentyfikatorApaczka);
                    if (odpowiedz.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        _zapisywarka.ZapiszEtykiete(listApaczka.ID, odpowiedz.Plik);
                        Drukowanie.WydrukujEtykietePdf(odpowiedz.Plik.Zawartosc, listApaczka.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki,
                            ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
                else
                {
                    // Joins the errors one per line, so two API errors appear as two lines in the
                    // form.
                    string komunikat = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);

                    FormularzListuApaczkaViewModel vm =
                        new FormularzListuApaczkaViewModel(listApaczka, komunikat, historia, KrajeApaczka.Instance.GetKraje(), stan, windowService, messageService, wyszukiwarkaKontrahentow);
                    new FormularzListuApaczkaView(vm).ShowDialog();
                    if (!vm.CzyPominiety)
                    {
                        listApaczka = vm.WyswietlonyList;
                        zakoncz = false;
                    }
                    else
                    {
                        zakoncz = true;
                    }
                }
            } while (!zakoncz);

            return efekt;
        }
    }
}
