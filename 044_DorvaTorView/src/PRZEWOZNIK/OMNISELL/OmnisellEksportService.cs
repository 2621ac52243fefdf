/*
 * Exports a shipment to Omnisell through an API service and records the result. ZapiszList creates
 * the shipment, and after each failed or pending attempt it opens the form dialog with the joined
 * errors so the user can correct the data and retry, or skip. A created or queued shipment is then
 * added to history, its messages and any label are stored, and the label may be printed. The other
 * two methods order a label for an existing shipment, or fetch one and print it.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;
using System.Windows;
using DorvaTor.External.Omnisell;
using DorvaTor.External.Omnisell.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEW;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL
{
    public class OmnisellEksportService
    {
        #region Field

        private KontoOmnisell _konto;
        private OmnisellApiService _usluga;

        private IWindowService _windowService;
        private IMessageBoxService _messageService;

        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;


        private IZapisywanieDanychListu _zapisywarkaDanychListu;

        #endregion

        public OmnisellEksportService(KontoOmnisell konto, string sciezkaZapisuEtykiet, IWindowService windowService,
            IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarkaDanychListu)
        {
            _windowService = windowService;
            _messageService = messageService;
            _konto = konto;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;

            // A null account still gets an API service built on an empty KontoOmnisell, but _konto
            // stays null, so ZapiszList needs a non-null account for its Id and Nazwa.
            if (konto != null)
                _usluga = new OmnisellApiService(konto, sciezkaZapisuEtykiet);
            else
                _usluga = new OmnisellApiService(new KontoOmnisell(), sciezkaZapisuEtykiet);
        }
            #region ZAPISZ LIST

        public bool ZapiszList(IEksportowalny doEksportu, IHistoriaList historia, bool czyEdycja,
            UstawieniaWydrukuOmnisell ustawienia, IHistoriaSlownikPaczek paczki, List<WartoscSlownika> rodzajePrzesylki, IHistoriaSlownikKrajow sloKraje)
        {
            // Converts the exportable object into an Omnisell shipment with its source data and
            // delegates to the overload below. On success it writes the history record back to the
            // object through SetNadanie.
            var list = doEksportu.GetListOmnisell(_konto);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), _konto);
            var sukces = ZapiszList(list, historia, czyEdycja, ustawienia, paczki, rodzajePrzesylki);
            if (sukces)
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            return sukces;
        }

        public bool ZapiszList(ListOmnisell list, IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuOmnisell ustWydruku, IHistoriaSlownikPaczek paczki, List<WartoscSlownika> rodzajePrzesylki)
        {
            bool zapisanoList = false, check = false;
            list.GuidKonta = _konto.Id;
            list.NazwaKonta = _konto.Nazwa;

            // If the user skips in the edit dialog the loop never runs, so the save step below
            // sees this fresh instance's Status.
            StanPrzygotowaniaListuZEtykieta stan = new StanPrzygotowaniaListuZEtykieta();
            if (czyEdycja)
            {
            // In edit mode the form is shown once before any API call, with no error text.
            // CzyPominiety, set by the dialog, ends the flow, and the possibly edited shipment
            // replaces list.
            var odswiez = new FormularzListuOmnisellViewModel(list, true, string.Empty, paczki, rodzajePrzesylki, stan, _windowService, _messageService, _wyszukiwarkaKontrahentow);
            new FormularzListuOmnisellView(odswiez).ShowDialog();
            check = odswiez.CzyPominiety;
            list = odswiez.WyswietlonyList;
            }

            // Each pass calls the API. Only PrzygotowanoList ends the loop on its own; any other
            // result reopens the form until the call succeeds or the user skips. Example: the
            // first call returns OczekujaceNaPodjecie with errors A and B, so the form shows A and
            // B on two lines. The user skips, and the shipment is still saved below as queued,
            // without printing.
            while (!check)
            {
                string lacztext = string.Empty;
                stan = _usluga.UtworzPrzesylke(list);
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    list.Stan = StanListuOmnisell.PrzygotowanyWOmnisell;
                    check = true;
                }
                else
                {
                    if (stan.Status == StatusPrzygotowaniaListu.OczekujaceNaPodjecie)
                        list.Stan = StanListuOmnisell.WKolejceDoPrzetworzenia;

                    lacztext = stan.Bledy.ZlaczStringi(Environment.NewLine);

                    var odswiez = new FormularzListuOmnisellViewModel(list, true, lacztext, paczki, rodzajePrzesylki, stan, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                    new FormularzListuOmnisellView(odswiez).ShowDialog();
                    check = odswiez.CzyPominiety;
                    list = odswiez.WyswietlonyList;
                }
            }


            // Queued shipments are stored as well as created ones. Failures the user skipped are
            // not saved, and the method returns false.
            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList || stan.Status == StatusPrzygotowaniaListu.OczekujaceNaPodjecie)
            {
                list.IdentyfikatorOmnisell = stan.IdListuOperator;
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                list.MetodaEksportu = MetodaEksportuEnum.OmnisellDhl;
                // DodajList must run before the messages and label are stored, because both are
                // keyed by the ID it returns.
                list.ID = historia.DodajList(list);
                _zapisywarkaDanychListu.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                zapisanoList = true;
                if (stan.Plik != null)
                    _zapisywarkaDanychListu.ZapiszEtykiete(list.ID, stan.Plik);

                // If possible, print qlabele
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList && ustWydruku.DrukujEtykietePrzyEksporcie && stan.Plik != null)
                {
                    Drukowanie.WydrukujEtykietePdf(stan.Plik.Zawartosc, stan.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }

            return zapisanoList;
        }
#endregion

    public string ZamowEtykiete2(string identyfikatorListu)
    {
        // Returns the package number of the ordered label, or null when no file came back.
        return _usluga.ZamowEtykiete(identyfikatorListu).Plik?.NumerPaczki;
    }

    public void DrukujEtykiete(string identyfikatorListu, UstawieniaWydrukuOmnisell ustWydruku)
    {
        var pobranieEtykiety = _usluga.PobierzEtykiete(identyfikatorListu);
        // Any status other than Pobrano leaves the method without printing or showing a message.
        // Printing uses the same AdminPrefs copy settings as the export path.
        if (pobranieEtykiety.Status == StatusPobraniaEtykiety.Pobrano)
        {
            Drukowanie.WydrukujEtykietePdf(pobranieEtykiety.Plik.Zawartosc, pobranieEtykiety.Plik.NumerPaczki, ustWydruku.WysylajEtykieteDoDrukarki,
                ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
        }
    }

    }
}
