/*
 * Exports a shipment to the Apaczka carrier service and records it in the program's history. The
 * document overload builds a ListApaczka from an exportable document and passes it to the list
 * overload. When that succeeds, it stores the resulting shipping record back on the document. The
 * list overload can show an edit form first, then loops: it checks the list against the configured
 * validation rules, asks the API to prepare the shipment, and on failure reopens the form with the
 * error text until the user edits the data into a successful preparation or skips. A successful
 * preparation writes the list to history, saves the API messages, then fetches, stores and prints
 * the label, all with the account passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DorvaTor.External.Apaczka;
using DorvaTor.Model;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEW;
using DorvaTor.View.PRZEWOZNIK.APACZKA.VIEWMODEL;
using MetodaEksportuEnum = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum;

namespace DorvaTor.View.PRZEWOZNIK.APACZKA
{
    public class ApaczkaEksportService
    {
        #region Pola

        private KontoApaczka _konto;
        private ApaczkaApiService _usluga;
        private IZapisywanieDanychListu _zapisywarka;
        /// <summary>
        /// Handed to a new WalidacjaApaczka on each save; the constructor requires this list to be
        /// non-null.
        /// </summary>
        private readonly List<MapowanieWalidacji> _walidacje;

        #endregion

        #region Konstruktory

        public ApaczkaEksportService(KontoApaczka konto, IZapisywanieDanychListu zapisywarka, List<MapowanieWalidacji> mapowanieWalidacjis)
        {
            _konto = konto;
            _walidacje = mapowanieWalidacjis ?? throw new System.ArgumentNullException(nameof(mapowanieWalidacjis));
            _usluga = new ApaczkaApiService(_konto);
            _zapisywarka = zapisywarka;
        }
        #endregion

        #region Eksport

        /// <summary>
        /// Zapisuje dokument jako list w serwisie
        /// </summary>
        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Model.HISTORIA.Historia historia, bool czyEdycjaPrzedEksportem, 
            UstawieniaWydrukuApaczka ustWydruku, IWindowService windowService, 
            IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            // The list is built for the chosen export method and account, then given the data of
            // the document it came from.
            var list = dokument.GetListApaczka(metoda, _konto);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            var zapisany = ZapiszList(list, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, windowService, messageService, wyszukiwarkaKontrahentow);
            if (zapisany)
            {
                // The nadanie is set on the document only after a successful save, using a country
                // dictionary taken from the history; on false this method leaves the document
                // alone.
                var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(list.GetRekordHistorii(slownikKrajow));
            }
            return zapisany;
        }
        public bool ZapiszList(ListApaczka listApaczka, MetodaEksportuEnum metoda, Model.HISTORIA.Historia historia, 
            bool czyEdycjaPrzedEksportem, UstawieniaWydrukuApaczka ustWydruku, IWindowService windowService,
            IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            var zapisano = false;
            var czyZapisac = false;
            // The account Id is set before the list reaches the form or the API.
            listApaczka.GuidKonta = _konto.Id;

            // Starts empty and is passed to the forms. Each API attempt replaces it, while
            // own-validation errors are set on whichever state object is current.
            var stanWysylki = new StanPrzygotowaniaListu();
            //jesli chcemy sprawdzic fromularz z danymi przed eksportem
            if (czyEdycjaPrzedEksportem)
            {
                var model = new FormularzListuApaczkaViewModel(listApaczka, "", historia,
                    KrajeApaczka.Instance.GetKraje(), stanWysylki, windowService, messageService, wyszukiwarkaKontrahentow);
                new FormularzListuApaczkaView(model).ShowDialog();

                // Skipping the first form ends the export with false before any validation or API
                // call.
                if (!model.CzyPominiety)
                {
                    listApaczka = model.WyswietlonyList;
                }
                else
                {
                    return false;
                }
            }

            var walidacja = new WalidacjaApaczka(_walidacje);
            // The loop ends when czyZapisac becomes true: after a successful preparation, or when
            // the user skips the error form. Editing in that form keeps it false and retries with
            // the edited list.
            do
            {
                // Local rules run first, so the API is called only when they report no errors.
                var bledyWalidacjiWlasnej = walidacja.Waliduj(listApaczka);

                if (!bledyWalidacjiWlasnej.Any())
                {
                    
                     stanWysylki = _usluga.PrzygotujList(listApaczka);

                }
                else
                { 
                    stanWysylki.UstawBledyWalidacjiWlasnej(bledyWalidacjiWlasnej);
                }

                if (stanWysylki.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // On success the tracking number and current time become the nadanie and the
                    // operator's id is parsed as a long. The list is then added to history, whose
                    // returned ID keys the saved messages and label.
                    listApaczka.SetNadanie(stanWysylki.NumerListu, DateTime.Now);
                    listApaczka.IdentyfikatorApaczka = long.Parse(stanWysylki.IdListuOperator);
                    listApaczka.ID = historia.DodajList(listApaczka);

                    _zapisywarka.ZapiszKomunikaty(listApaczka.ID, stanWysylki.GetStanKomunikacji());
                    zapisano = true;
                    // Both flags are set before the label is fetched, so a failed label download
                    // still ends the loop with true, since the shipment is already prepared and
                    // saved.
                    czyZapisac = true;
                    //pobranie etykiety i drukowanie

                    var odpDruku = _usluga.DrukujEtykiete(listApaczka.IdentyfikatorApaczka);
                    // Only a downloaded label is stored and printed. The printer choice comes from
                    // the print settings; the copy path, copy mode and print program come from
                    // AdminPrefs.
                    if (odpDruku.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                    {
                        _zapisywarka.ZapiszEtykiete(listApaczka.ID, odpDruku.Plik); 
                        Drukowanie.WydrukujEtykietePdf(odpDruku.Plik.Zawartosc,listApaczka.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki, 
                            ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                            AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
                else
                {
                    //formularz z bledami
                    var bledyformularza = stanWysylki.Bledy.ZlaczStringi(System.Environment.NewLine);
                    // The errors are joined one per line and shown in the form together with the
                    // current list and state.
                    var model = new FormularzListuApaczkaViewModel(listApaczka, bledyformularza,
                       historia, KrajeApaczka.Instance.GetKraje(), stanWysylki, windowService, messageService, wyszukiwarkaKontrahentow);
                    new FormularzListuApaczkaView(model).ShowDialog();
                    // Not skipped means the user edited the data, so the loop retries with the
                    // form's list; skipping ends the loop with zapisano still false.
                    if (!model.CzyPominiety)
                    {
                        listApaczka = model.WyswietlonyList;
                        czyZapisac = false;
                    }
                    else
                    {
                        czyZapisac = true;
                    }
                }
            } while (!czyZapisac);

            return zapisano;
        }

        #endregion
    }
}
