/*
 * Fetches the latest tracking status of sent parcels from the carrier each one was exported with,
 * and stores it in status history. SprawdzStatusy checks a whole list on a BackgroundWorker. For
 * each parcel it calls PobierzStatusOdOperatora, saves a non-blank status through the history and
 * sets it on the parcel, then updates the progress counters before ZmianaPostepu is raised.
 * AktualizujStatusPrzesylki does the same for one parcel on the calling thread.
 * PobierzStatusyOdOperatora returns a parcel's full status list for a smaller set of carriers.
 * Carrier services that need no per-account settings are created on first use and kept in fields
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.Baza;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.TBA;
using DorvaTor.External.Fedex;
using DorvaTor.Model;
using DorvaTor.External.Omnisell;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.External.Pekaes;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.External.Jas;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.External.SkyLogistic;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.External.GlsDe;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.External.Ups;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.External.Dsv;
using DorvaTor.External.Geis;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.External.InPost.WebTrucker;
using DorvaTor.External.Dpd;
using DorvaTor.External.Gls;
using DorvaTor.External.InPost.ShipX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.External.Dhl;
using DorvaTor.External.PatronService;
using DorvaTor.External.InPost.Manager;
using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BLEDY;

namespace DorvaTor.View.PRZEWOZNIK.STATUSY
{
    /// <summary>
    /// One instance holds one worker at a time: calling SprawdzStatusy again replaces _worker, so
    /// ZatrzymajSprawdzanie then cancels only the latest run.
    /// </summary>
    public class AktualizacjaStatusow
    {
        /// <summary>
        /// Services are created on first use by PobierzStatusOdOperatora or
        /// PobierzStatusyOdOperatora, and both methods share them. _serwisStatosowFedEx is the
        /// exception: it is replaced on every FedEx call with a service for that parcel's account.
        /// </summary>
        private ISerwisStatusow _serwisStatosowPoczta;
        private ISerwisStatusow _serwisStatosowTba;
        private ISerwisStatusow _serwisStatosowFedEx;
        private ISerwisStatusow _serwisStatusowOmnisell;
        private ISerwisStatusowV2 _sersisPatronService;
        private TrackingInPostService _sersisInPostService;
        private DpdTrackingService _serwisStatusowDpd;
        private GlsStatusyService _glsStatusy;
        private InPostApiShipXService _apiShipXStatusService;
        private ISerwisStatusow _serwisStatusowJasFbg;

        /// <summary>
        /// Same object as _historiaNadan (set in the constructor); carrier accounts of the current
        /// profile are read from it.
        /// </summary>
        private IBazaUstawien _bazaUstawien; 
        private Historia _historiaNadan;
        private BazaDanychPP _bazaDanychPp;
        private IHistoriaStatusow _historia;
        /// <summary>
        /// Built once in the constructor; it resolves the GLS DE account by GUID and export method.
        /// </summary>
        private KontaPrzewoznikaService _kontaPrzewoznikow;
        /// <summary>
        /// Replaced by each SprawdzStatusy call; ZatrzymajSprawdzanie relies on it having been set
        /// there first.
        /// </summary>
        private BackgroundWorker _worker;

        public AktualizacjaStatusow(IHistoriaStatusow historiaStatusow, Historia historiaNadan, BazaDanychPP bazaDanychPp)
        {
            _historia = historiaStatusow;
            _historiaNadan = historiaNadan;
            _bazaDanychPp = bazaDanychPp;

            // Historia also serves as the settings store, so accounts are read from the same
            // object that records shipments.
            _bazaUstawien = historiaNadan;

            _kontaPrzewoznikow = new KontaPrzewoznikaService(_bazaUstawien, MetodyEksportu.Instance);
        }

        public void SprawdzStatusy(List<DaneListuDoWyswietlenia> listaPrzesylek)
        {
            // The list is kept by reference, so statuses found by the worker are written onto
            // these same objects. A null list fails on Count below, before any worker starts.
            ListaPrzesylekDoAktualizacji = listaPrzesylek;

            WszystkichPrzesylek = ListaPrzesylekDoAktualizacji.Count;
            SprawdzonePrzesylki = 0;
            // All parcels start as remaining. For example, 5 parcels give total 5, checked 0 and
            // remaining 5.
            IloscListowDoSprawdzenia = WszystkichPrzesylek;

            // A fresh worker for each run, so handlers from earlier runs stay on the old worker
            // and are not attached twice.
            _worker = new BackgroundWorker();

            _worker.WorkerReportsProgress = true;
            _worker.ProgressChanged += AktualizujStatusy_ProgressChanged;

            _worker.WorkerSupportsCancellation = true;
            _worker.DoWork += AktualizujStatusy_DoWork;
            _worker.RunWorkerCompleted += AktualizujStatusy_RunWorkerCompleted;

            // Returns immediately and checking happens on a pool thread. ProgressChanged and
            // RunWorkerCompleted are raised on the synchronization context of this call when one
            // exists.
            _worker.RunWorkerAsync();
        }

        /// <summary>
        /// Parcels not yet checked. It is written by the worker thread and read by ZmianaPostepu
        /// subscribers.
        /// </summary>
        public int IloscListowDoSprawdzenia { get; private set; }

        /// <summary>
        /// Total captured when the run starts; the worker loop uses it as its bound.
        /// </summary>
        public int WszystkichPrzesylek { get; private set; }

        public int SprawdzonePrzesylki { get; private set; }

        public List<DaneListuDoWyswietlenia> ListaPrzesylekDoAktualizacji { get; private set; }


         

        private void AktualizujStatusy_DoWork(object sender, DoWorkEventArgs e)
        {
            Loger.Instance.ZalogujInformacje("Uruchomiono zadanie aktualizacji");
            for (int i = 0; i < WszystkichPrzesylek; i++)
            {
                // After cancellation the loop keeps going but skips every remaining parcel. The
                // counters stay at the last checked parcel, and the completion summary reports
                // that number.
                if (_worker.CancellationPending == false)
                {
                    // An exception here ends the whole run, and RunWorkerCompleted then receives
                    // it in e.Error.
                    RekordStatusu status = PobierzStatusOdOperatora(ListaPrzesylekDoAktualizacji[i]);

                    // Unlike AktualizujStatusPrzesylki, there is no comparison with the parcel's
                    // current status: a non-blank result is saved every time, even if unchanged.
                    if (status != null && !String.IsNullOrWhiteSpace(status.SymbolStatusu))
                    {
                        _historia.SetStatus(ListaPrzesylekDoAktualizacji[i].ID, status.SymbolStatusu, status.DataStatusu, status.OpisStatusu, status.CzyKonczacy);
                        ListaPrzesylekDoAktualizacji[i].Status = status;
                    }
                    // For example, with 5 parcels at i = 1: checked becomes 2 and remaining
                    // becomes 3.
                    SprawdzonePrzesylki = i + 1;
                    IloscListowDoSprawdzenia = WszystkichPrzesylek - SprawdzonePrzesylki;
                    // The value passed is a count, not a percentage. The handler ignores it, and
                    // subscribers read the properties instead.
                    _worker.ReportProgress(SprawdzonePrzesylki);
                }
            }

        }

        /// <summary>
        /// Checks one parcel on the calling thread, as the background check does for each parcel:
        /// a new status is saved before it is set on the parcel. Returns false when the carrier
        /// gives no status or the one the parcel already has (same symbol and date).
        /// </summary>
        public bool AktualizujStatusPrzesylki(DaneListuDoWyswietlenia przesylka)
        {
            RekordStatusu status = PobierzStatusOdOperatora(przesylka);
            if (status == null || String.IsNullOrWhiteSpace(status.SymbolStatusu))
            {
                return false;
            }

            // A parcel with no status yet always gets the new one saved.
            if (przesylka.Status != null && przesylka.Status.SymbolStatusu == status.SymbolStatusu &&
                przesylka.Status.DataStatusu == status.DataStatusu)
            {
                return false;
            }

            _historia.SetStatus(przesylka.ID, status.SymbolStatusu, status.DataStatusu, status.OpisStatusu, status.CzyKonczacy);
            przesylka.Status = status;
            return true;
        }

        /// <summary>
        /// Runs even after cancellation. The summary then reports only the parcels that were
        /// actually checked. A run ended by an exception shows that error instead.
        /// </summary>
        private void AktualizujStatusy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Loger.Instance.ZalogujInformacje("Zakończono zadanie aktualizacji");
            if (e.Error != null)
            {
                WyswietlenieBleduService.Wyswietl(e.Error);
                return;
            }
            StringBuilder strWyniki = new StringBuilder();

            strWyniki.AppendLine("Zakończono aktualizację statusów");
            strWyniki.AppendLine("Sprawdzono status dla: " + SprawdzonePrzesylki + " przesyłek.");

            DXMessageBox.Show(strWyniki.ToString(), "Aktualizacja statusów");
        }

        private void AktualizujStatusy_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Forwards with empty args; listeners read the counter properties.
            OnZmianaPostepu(new EventArgs());
        }


        public RekordStatusu PobierzStatusOdOperatora(DaneListuDoWyswietlenia nadanyList)
        {
            // Brak maps to Nieznany without a lookup. Any other method must be known to GetMetoda,
            // since .Spedytor is read without a null check.
            SpedytorEnum spedytor = nadanyList.MetodaEksportu != MetodaEksportuEnum.Brak ? MetodyEksportu.Instance.GetMetoda(nadanyList.MetodaEksportu).Spedytor : SpedytorEnum.Nieznany;
            // Looked up even for Brak. The null-conditional leaves interfejs null when no method
            // is returned, and a null interfejs matches none of the branches below.
            InterfejsPrzewoznika? interfejs = MetodyEksportu.Instance.GetMetoda(nadanyList.MetodaEksportu)?.Interfejs;

            RekordStatusu status = null;

            // Stands alone before the main chain, so a later matching branch overwrites its
            // result.
            if(spedytor == SpedytorEnum.PocztaPolska)
            {
                if(_serwisStatosowPoczta == null)
                {
                    _serwisStatosowPoczta = new POCZTAPOLSKA.PocztaTrackingService();
                }
                status = _serwisStatosowPoczta.SprawdzOstatni(nadanyList.NumerListu);
            }

           
            // In the main chain only the first matching branch runs. Branches test the carrier
            // (spedytor), the carrier interface (interfejs) or the export method itself.
            // Account-based carriers read the current profile's account for the parcel's
            // GuidKonta. When no account is found the status stays null, which both callers treat
            // as no status.
            if (interfejs == InterfejsPrzewoznika.Dhl)
            {
                KontoDhl24 konto = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaDhl24>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.Dhl24Konta).GetKonto(nadanyList.GuidKonta);
                if(konto != null)
                {
                    status = ((ISerwisStatusow)new External.Dhl.Dhl24WebApiService(konto)).SprawdzOstatni(nadanyList.NumerListu);
                }
                else
                {
                    Loger.Instance.ZalogujWaznaInformacje($"Brak konta dhl o guid: {nadanyList.GuidKonta} dla listu {nadanyList.ID} - {nadanyList.NumerListu}");
                }
                
            }
            else if(spedytor == SpedytorEnum.FedEx)
            {
                KontoFedEx kontoFedEx = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.FedExKonta).GetKonto(nadanyList.GuidKonta);
                // Recreated on every call because the account can differ per parcel. kontoFedEx is
                // passed on even when no account matches the GUID.
                _serwisStatosowFedEx = new DorvaTor.External.Fedex.FedExStatusService(kontoFedEx);
                status = _serwisStatosowFedEx.SprawdzOstatni(nadanyList.NumerListu);
            }
            else if (spedytor == SpedytorEnum.Tba)
            {
                if (_serwisStatosowTba == null)
                {
                    // The API key is read once, when the service is first made; if reading the
                    // settings returns null, the service gets a null key.
                    _serwisStatosowTba = new StatusTbaService(UstawieniaTba.Odczytaj()?.KluczApi);
                }
                status = _serwisStatosowTba.SprawdzOstatni(nadanyList.NumerListu);
            }
            else if (spedytor == SpedytorEnum.Paketo24)
            {
                if (_serwisStatusowOmnisell == null)
                {
                    _serwisStatusowOmnisell = new OmnisellTracking(_historiaNadan);
                }
                // Queried by the parcel's ID as text, not by its tracking number. PatronService,
                // InPost WebTrucker and DPD are also given _historiaNadan and queried by ID.
                status = _serwisStatusowOmnisell.SprawdzOstatni(nadanyList.ID.ToString());
            }
            else if (spedytor == SpedytorEnum.PatronService)
            {
                if (_sersisPatronService == null)
                {
                    _sersisPatronService = new TrackingPatronService(_historiaNadan, _historiaNadan);
                }
                status = _sersisPatronService.SprawdzOstatni(nadanyList.ID);
            }
            else if (interfejs == InterfejsPrzewoznika.Pekaes)
            {
                KontoPekaes konto = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPekaes>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PekaesKonta).GetKonto(nadanyList.GuidKonta);
                
                if(konto != null)
                {
                    status = new UdoTrackingService(konto).SprawdzOstatni(nadanyList.NumerListu);
                }
                else if(Loger.Instance.CzyWaznaInformacja)
                {
                    Loger.Instance.ZalogujWaznaInformacje("Brak konta pekaes dla listu: " + nadanyList.NumerListu + " o id: " + nadanyList.GuidKonta);
                }
                
            }
            else if (interfejs == InterfejsPrzewoznika.InPostWebTrucker)
            {
                if (_sersisInPostService == null)
                {
                    _sersisInPostService = new TrackingInPostService(_historiaNadan, _historiaNadan);
                }
                status = _sersisInPostService.SprawdzOstatni(nadanyList.ID);
            }
            else if (interfejs == InterfejsPrzewoznika.InPostPaczkomaty)
            {
                // Returns at once, skipping the Geis, JasFbg, SkyLogistic and UPS checks below.
                return new DorvaTor.External.InPost.Manager.PaczkomatyTrackingService().SprawdzOstatni(nadanyList.NumerListu);
            }
            else if (interfejs == InterfejsPrzewoznika.InPostShipX)
            {
                if (_apiShipXStatusService == null)
                {
                    // Built once with a new empty account and empty strings, not from profile
                    // settings.
                    _apiShipXStatusService = new
                            DorvaTor.External.InPost.ShipX.InPostApiShipXService(new KontoInPostShipX(), new KomunikacjaShipX(""), "");
                }
                status = _apiShipXStatusService.SprawdzOstatni(nadanyList.NumerListu);
            }
            else if (interfejs == InterfejsPrzewoznika.Dpd)
            {
                if (_serwisStatusowDpd == null)
                {
                    _serwisStatusowDpd = new DorvaTor.External.Dpd.DpdTrackingService(_historiaNadan, _historiaNadan);
                }
                status = _serwisStatusowDpd.SprawdzOstatni(nadanyList.ID);
            }
            else if (nadanyList.MetodaEksportu == MetodaEksportuEnum.Dsv)
            {

                KontoDsv konto = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaDsv>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DsvKonta).GetKonto(nadanyList.GuidKonta);

                if (konto != null)
                {
                    status = new DsvApiService(konto).SprawdzOstatni(nadanyList.NumerListu);
                }
                else if (Loger.Instance.CzyWaznaInformacja)
                {
                    Loger.Instance.ZalogujWaznaInformacje("Brak konta pekaes dla listu: " + nadanyList.NumerListu + " o id: " + nadanyList.GuidKonta);
                }

            }
            else if (nadanyList.MetodaEksportu == MetodaEksportuEnum.Gls)
            {
                if (_glsStatusy == null)
                {
                    _glsStatusy = new GlsStatusyService();
                }
                status = _glsStatusy.SprawdzOstatni(nadanyList.NumerListu);
            }
            else if (interfejs == InterfejsPrzewoznika.GlsDe)
            {

                // The cast assumes the account service returns a KontoGlsDe for this method; an
                // object of another type throws InvalidCastException.
                KontoGlsDe konto = (KontoGlsDe) _kontaPrzewoznikow.PobierzKonto(nadanyList.GuidKonta, nadanyList.MetodaEksportu);
                status = new GlsDeTrackingService(konto, _bazaDanychPp).SprawdzOstatni(nadanyList.ID.ToString());
            }
            // A second chain, independent of the first: a Geis match replaces whatever the first
            // chain found. The account GUID is lower-cased before lookup.
            if (interfejs == InterfejsPrzewoznika.Geis)
            {
                KontoGeis konto = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaGeis>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GeisKonta).GetKonto(nadanyList.GuidKonta.ToLower());

                if (konto != null)
                {
                    status = ((ISerwisStatusow)new GeisApiService(konto)).SprawdzOstatni(nadanyList.NumerListu);
                }
                else
                {
                    Loger.Instance.ZalogujWaznaInformacje($"Brak konta geis o guid: {nadanyList.GuidKonta} dla listu {nadanyList.ID} - {nadanyList.NumerListu}");
                }

            }
            else if (nadanyList.MetodaEksportu == MetodaEksportuEnum.Gls)
            {
                if (_glsStatusy == null)
                {
                    _glsStatusy = new GlsStatusyService();
                }
                status = _glsStatusy.SprawdzOstatni(nadanyList.NumerListu);
            }
            
            // JasFbg, SkyLogistic and UPS are each checked on their own after both chains, and a
            // match overwrites any earlier status. Each builds its own KontaPrzewoznikaService
            // with the same arguments as _kontaPrzewoznikow.
            if (interfejs == InterfejsPrzewoznika.JasFbg)
            {
                KontoJas konto = (KontoJas)new KontaPrzewoznikaService(_bazaUstawien, MetodyEksportu.Instance).PobierzKonto(nadanyList.GuidKonta, nadanyList.MetodaEksportu);
                status = new ApiJasService(konto).SprawdzOstatni(nadanyList.NumerListu);
            }
            
            if (nadanyList.MetodaEksportu == MetodaEksportuEnum.SkyLogistic)
            {
                KontoSkyLogistic konto = (KontoSkyLogistic)new KontaPrzewoznikaService(_bazaUstawien, MetodyEksportu.Instance).PobierzKonto(nadanyList.GuidKonta, nadanyList.MetodaEksportu);
                status = new SkyLogisticApiService(konto).SprawdzOstatni(nadanyList.NumerListu);
            }
            
            if (interfejs == InterfejsPrzewoznika.Ups)
            {
                var konto = new KontaPrzewoznikaService(_bazaUstawien, MetodyEksportu.Instance).PobierzKonto(nadanyList.GuidKonta, nadanyList.MetodaEksportu);
                status = new UpsApiTrackService(konto).SprawdzOstatni(nadanyList.NumerListu);
            }

                // Null when no branch matched or an account was missing.
                return status;
        }

        /// <summary>
        /// Returns a history record's full list of statuses. Only Poczta Polska, DHL, FedEx, TBA,
        /// Paketo24 and Geis are handled, and any other carrier yields an empty list. It shares the
        /// cached services with PobierzStatusOdOperatora.
        /// </summary>
        public List<RekordStatusu> PobierzStatusyOdOperatora(RekordHistorii nadanyList)
        {
            SpedytorEnum spedytor = nadanyList.MetodaEksportu != MetodaEksportuEnum.Brak ? MetodyEksportu.Instance.GetMetoda(nadanyList.MetodaEksportu).Spedytor : SpedytorEnum.Nieznany;

            List<RekordStatusu> status = new List<RekordStatusu>();

            if (spedytor == SpedytorEnum.PocztaPolska)
            {
                if (_serwisStatosowPoczta == null)
                {
                    _serwisStatosowPoczta = new POCZTAPOLSKA.PocztaTrackingService();
                }
                status = _serwisStatosowPoczta.PobierzWszystkie(nadanyList.NumerListu);
            }


            // DHL is matched by carrier here, whereas PobierzStatusOdOperatora matches the DHL
            // interface.
            if (spedytor == SpedytorEnum.Dhl)
            {
                KontoDhl24 konto = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaDhl24>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.Dhl24Konta).GetKonto(nadanyList.GuidKonta);
                if(konto != null)
                {
                    status = ((ISerwisStatusow)new External.Dhl.Dhl24WebApiService(konto)).PobierzWszystkie(nadanyList.NumerListu);
                }
                else
                {
                    Loger.Instance.ZalogujWaznaInformacje($"Brak konta dhl o guid: {nadanyList.GuidKonta} dla listu {nadanyList.ID} - {nadanyList.NumerListu}");
                }
                
            }
            else if (spedytor == SpedytorEnum.FedEx)
            {
                KontoFedEx kontoFedEx = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.FedExKonta).GetKonto(nadanyList.GuidKonta);
                _serwisStatosowFedEx = new DorvaTor.External.Fedex.FedExStatusService(kontoFedEx);
                status = _serwisStatosowFedEx.PobierzWszystkie(nadanyList.NumerListu);
            }
            else if (spedytor == SpedytorEnum.Tba)
            {
                if (_serwisStatosowTba == null)
                {
                    _serwisStatosowTba = new StatusTbaService(UstawieniaTba.Odczytaj()?.KluczApi);
                }
                status = _serwisStatosowTba.PobierzWszystkie(nadanyList.NumerListu);
            }
            else if (spedytor == SpedytorEnum.Paketo24)
            {
                if (_serwisStatusowOmnisell == null)
                {
                    _serwisStatusowOmnisell = new OmnisellTracking(_historiaNadan);
                }
                status = _serwisStatusowOmnisell.PobierzWszystkie(nadanyList.ID.ToString());
            }
            // Separate from the chain above, and matched by carrier rather than by interface as in
            // PobierzStatusOdOperatora.
            if (spedytor == SpedytorEnum.Geis)
            {
                KontoGeis konto = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaGeis>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GeisKonta).GetKonto(nadanyList.GuidKonta.ToLower());

                if (konto != null)
                {
                    status = ((ISerwisStatusow)new GeisApiService(konto)).PobierzWszystkie(nadanyList.NumerListu);
                }
                else
                {
                    Loger.Instance.ZalogujWaznaInformacje($"Brak konta geis o guid: {nadanyList.GuidKonta} dla listu {nadanyList.ID} - {nadanyList.NumerListu}");
                }
            }
            // Empty when nothing matched or an account was missing; otherwise whatever the carrier
            // service returned.
            return status;
        }

        public void ZatrzymajSprawdzanie()
        {
            // Only requests cancellation. The parcel being checked finishes, and
            // RunWorkerCompleted still runs.
            _worker.CancelAsync();
        }

        protected virtual void OnZmianaPostepu(EventArgs e)
        {
            // Copied into a local so that an unsubscribe on another thread between the null check
            // and the call cannot lead to invoking null.
            EventHandler handler = ZmianaPostepu;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// Raised once for each checked parcel, through the worker's ProgressChanged.
        /// </summary>
        public event EventHandler ZmianaPostepu;

    }
}
