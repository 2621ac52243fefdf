/*
 * Sends UPS shipments through an UpsApiService client and handles the labels that come back. The
 * public ZapiszList turns an exportable document into a ListUps, passes it to the internal
 * overload and, on success, writes the resulting history record back into the document. The
 * internal overload can first show the edit form. It then loops: it submits the shipment, and on
 * success stores it in history and saves its messages and label files through the injected saver.
 * On failure it reopens the form with the errors until the user succeeds or skips. Accepted label
 * files are then saved, transformed according to the print settings and printed. The two reprint
 * methods download labels again by shipment number and print them, but they report failure
 * differently.
 */
using DorvaTor.External.Ups;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEW;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.UPS
{
    public class UpsService
    {
        /// <summary>
        /// Account that the client is built from and that the public ZapiszList uses to create the
        /// ListUps. The internal overload uses its own konto parameter for GuidKonta, the form and
        /// its services, so the two accounts may differ.
        /// </summary>
        private KontoUps _konto;
        private UpsApiService _client;
        /// <summary>
        /// Stored as given in both constructor branches. It is used only after a successful
        /// submission, to persist messages and labels under the history ID.
        /// </summary>
        private IZapisywanieDanychListu _zapisywarka;
        
        public UpsService(KontoUps konto, IZapisywanieDanychListu zapisywarka)
        {
            // With a null account a blank KontoUps is used.
            if (konto != null)
            {
                this._konto = konto;
                this._client = new UpsApiService(konto);
                this._zapisywarka = zapisywarka;
            }
            else
            {
                this._konto = new KontoUps();
                this._client = new UpsApiService(this._konto);
                this._zapisywarka = zapisywarka;
            }
        }

        /// <summary>
        /// Returns true only when the carrier accepted the shipment. The document is updated only
        /// in that case.
        /// </summary>
        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, 
            UstawieniaWydrukuUps ustWydruku, KontoUps konto, IWindowService windowService, IMessageBoxService messageService, 
            IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            var nadanie = dokument.GetListUps(this._konto, metoda, bazaUstawienPlikowych); 
            // Attaches the source data and import date before submission, so they are part of what
            // gets stored in history.
            nadanie.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            var czyNadano = ZapiszList(nadanie, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, konto, windowService, messageService,slownikPaczek, wyszukiwarkaKontrahentow);
            if (czyNadano)
            {
                // The country dictionary is needed only to build the history record handed back to
                // the document.
                var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
#pragma warning disable 618
                dokument.SetNadanie(nadanie.GetRekordHistorii(slownikKrajow));
#pragma warning restore 618
            }
            return czyNadano;
            }

        /// <summary>
        /// Returns false when the user skips the pre-export form or skips after a failed
        /// submission. Returns true once the API reports the list as prepared and it has been added
        /// to history.
        /// </summary>
        internal bool ZapiszList(ListUps listUps, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, 
            UstawieniaWydrukuUps ustWydruku, KontoUps konto, IWindowService windowService, IMessageBoxService messageService,
            IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            bool status = false;
            bool stop = false;
            // Tags the shipment with the account before any editing or submission.
            listUps.GuidKonta = konto.Id;
            // Starts as an empty state that the form receives. It is replaced by each API
            // response, and its final status decides whether labels are processed.
            StanPrzygotowaniaListuZEtykietami nadanie = new StanPrzygotowaniaListuZEtykietami();
            if (czyEdycjaPrzedEksportem)
            {
                var vm = new FormularzListuUpsViewModel(listUps, string.Empty, false, nadanie, windowService, messageService,slownikPaczek, wyszukiwarkaKontrahentow, this._client,konto.DostepneUslugi,konto.DostepneUslugiAccessPoint);
                Window formularz = new FormularzListuUpsView(vm);
                formularz.Title = NazwaFormularza.Get(metoda, konto);
                formularz.ShowDialog();
                // Skipping the first form returns at once, without calling the API.
                if (!vm.CzyPominiety)
                {
                    listUps = vm.WyswietlonyList;
                }
                else
                {
                    return false;
                }
            }
            // Each pass submits the current listUps. On failure the form shows the errors joined
            // by newlines, and the edited list from the form is resubmitted. The loop ends only on
            // success or when the user skips.
            do
            {
                nadanie = this._client.ZapiszList(listUps);
                if (nadanie.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // Order matters: the number and date are set first, then DodajList assigns the
                    // ID. That ID keys the saved messages and label files, so both saves must come
                    // after it.
                    listUps.SetNadanie(nadanie.NumerListu, DateTime.Now);
                    listUps.MetodaEksportu = metoda;
                    listUps.ID = historia.DodajList(listUps);
                    this._zapisywarka.ZapiszKomunikaty(listUps.ID, nadanie.GetStanKomunikacji());
                    this._zapisywarka.ZapiszEtykiete(listUps.ID, nadanie.Pliki);
                    status = true;
                    stop = true;
                }
                else
                {
                    var vm = new FormularzListuUpsViewModel(listUps, nadanie.Bledy.ZlaczStringi(Environment.NewLine), false, nadanie, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow, this._client,konto.DostepneUslugi,konto.DostepneUslugiAccessPoint);
                    Window fromularz = new FormularzListuUpsView(vm);
                    fromularz.Title = NazwaFormularza.Get(metoda, konto);
                    fromularz.ShowDialog();
                    if (!vm.CzyPominiety)
                    {
                        listUps = vm.WyswietlonyList;
                        stop = false;
                    }
                    else
                    {
                        // Skipping after an error leaves status false and nadanie in its failed
                        // state, so the label block below does not run.
                        stop = true;
                    }
                }
            }
            while (!stop);
            //---===] S T A R T E G iI  E T Y K E T E P A C Z E K [===---
            if (nadanie.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // Each returned file carries its own package tracking number, which names the
                // saved and printed label.
                for (int i = 0; i < nadanie.Pliki.Count; i++)
                {
                    ZwroconaEtykieta plik = nadanie.Pliki[i];
                    string trackingnumber = plik.NumerPaczki;
                    if (plik.Rodzaj == RodzajPlikuEtykiety.Gif)
                    {
                        var gifImage = new PlikObrazka(plik.Zawartosc, ImageFormat.Gif);
                        // The untouched GIF is saved to the original-file path before any
                        // transformation. The transformed copy then goes to the print folder; for
                        // example, package number ABC gives ups_ABC.gif.
                        gifImage.Zapisz(EtykietaUps.GetScieskaOryginalnegoPliku(trackingnumber));

                        // Transformations run in a fixed order: rotate, then crop, then scale,
                        // each only if enabled.
                        if (ustWydruku.ObrocEtykiete) { gifImage.Obrot(); }
                        if (ustWydruku.PrzytnijEtykiete) { gifImage.Utnij(ustWydruku.PrzytnijDoSzerokosci, ustWydruku.PrzytnijDoWysokosci); }
                        if (ustWydruku.SkalujEtykiete) { gifImage.UstawSkalowanie(ustWydruku.SkalujDoSzerokosci, ustWydruku.SkalujDoWysokosci); }
                        gifImage.Zapisz(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), "ups_" + trackingnumber + ".gif"));

                        // Both GIF files are saved whether or not printing on export is enabled.
                        if (ustWydruku.DrukujEtykietePrzyEksporcie)
                        { Drukowanie.WydrukujEtykieteZObrazka(gifImage, trackingnumber,ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety); }
                    }
                    else if (plik.Rodzaj == RodzajPlikuEtykiety.Pdf)
                    {
                        // PDF labels are neither transformed nor saved here; they are only passed
                        // to printing when print-on-export is enabled. Files of any other kind are
                        // ignored.
                        if (ustWydruku.DrukujEtykietePrzyEksporcie)
                        { Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, trackingnumber, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku); }
                    }
                }
            }

            return status;
        }


        /// <summary>
        /// Downloads the labels for a shipment again and prints them regardless of the
        /// print-on-export setting. PDFs go straight to printing, and GIFs go through the
        /// transform-and-save helper. Failure is shown to the user, not thrown.
        /// </summary>
        public void PobierzPonownieEtykiety(string numerListu, UstawieniaWydrukuUps ustWydruku)
        {
            var reponse = this._client.PobierzPonownieEtykiete(numerListu);
            if (reponse.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (var plik in reponse.Pliki)
                {
                    if (plik.Rodzaj == RodzajPlikuEtykiety.Pdf)
                    {
                        Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, plik.NumerPaczki,ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                    else if (plik.Rodzaj == RodzajPlikuEtykiety.Gif)
                    {
                        DrukujEtykieteGifZZachowaniemUstawien(plik, ustWydruku);
                    }
                }
            }
            else
            {
                var ex = new KomunikatZOpisemException("Nie udało się pobrać ponownie etykiety dla listu " + numerListu + ".", reponse);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        /// <summary>
        /// Every returned file goes through the GIF helper, without checking its kind. On failure
        /// this method throws a KomunikatException listing the errors line by line, so the caller
        /// must handle it.
        /// </summary>
        public void WydrukujPonownieEtykiety(string numerListu, UstawieniaWydrukuUps ustWydruku)
        {
            StanOdpowiedziPobraniaPlikow response = this._client.WydrukujPonownieEtykiety(numerListu);
            if (response.Status == StatusPobraniaEtykiety.Pobrano)
            {
                foreach (var plik in response.Pliki)
                {
                    DrukujEtykieteGifZZachowaniemUstawien(plik, ustWydruku);
                }
            }
            else
            {
                var ex = new KomunikatException("Nie udało się wydrukować etykiety dla listu: " + numerListu + Environment.NewLine + response.Bledy.ZlaczStringi(Environment.NewLine));
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same rotate, crop and scale order as export and overwrites
        /// ups_&lt;number&gt;.gif in the print folder. Unlike export, it always prints and does not
        /// save an original copy.
        /// </summary>
        private void DrukujEtykieteGifZZachowaniemUstawien(ZwroconaEtykieta plik, UstawieniaWydrukuUps ustWydruku)
        {
            var gifImage = new PlikObrazka(plik.Zawartosc, ImageFormat.Gif);
            if (ustWydruku.ObrocEtykiete) { gifImage.Obrot(); }
            if (ustWydruku.PrzytnijEtykiete) { gifImage.Utnij(ustWydruku.PrzytnijDoSzerokosci, ustWydruku.PrzytnijDoWysokosci); }
            if (ustWydruku.SkalujEtykiete) { gifImage.UstawSkalowanie(ustWydruku.SkalujDoSzerokosci, ustWydruku.SkalujDoWysokosci); }
            gifImage.Zapisz(Path.Combine(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki), "ups_" + plik.NumerPaczki + ".gif"));
            Drukowanie.WydrukujEtykieteZObrazka(gifImage, plik.NumerPaczki, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety);
        }
    }
}
