/*
 * Starts the WPF desktop application and runs its whole startup sequence. OnStartup loads settings
 * and logging, creates licences, opens the history database and repairs its connection, logs the
 * user in and checks the database schema version, strictly in that order. Each stage is timed for
 * the performance log. When command-line arguments are present, it runs one import job and exits
 * without showing a window. Otherwise it starts several BackgroundWorker jobs that share the
 * _historia and _bazaDanychOrm fields, then opens MainWindow. The handlers at the end log and
 * display any exception that is not caught elsewhere.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.HISTORIA.VIEW;
using DorvaTor.View.HISTORIA.VIEWMODEL;
using DorvaTor.View.UPRAWNIENIA.VIEW;
using DorvaTor.View.UPRAWNIENIA.VIEWMODEL;
using DorvaTor.WFMAG;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime;
using DorvaTor.Model.Baza;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.HISTORIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.UPRAWNIENIA;
using DorvaTor.VIEW;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        
        /// <summary>
        /// Each worker is kept in a field and created fresh by its own Uruchom… method. Every
        /// worker only subscribes DoWork, so it finishes silently with no completion callback.
        /// </summary>
        private BackgroundWorker _workerLicencji;
        private BackgroundWorker _workerPobieranieSlownikow;
        private BackgroundWorker _workerUsuwanieWydrukow;
         private BackgroundWorker _workerUsuwanieLogow;
        private BackgroundWorker _workerUsuwanieZapisanychEtykiet;
        private BackgroundWorker _workerUsuwanieZapisanychKomunikatow;

        /// <summary>
        /// The history database facade, created in OnStartup before any background job starts. The
        /// cleanup and dictionary workers read it from their own threads.
        /// </summary>
        private Model.HISTORIA.Historia _historia;
        /// <summary>
        /// The ORM connection, built from the same connection string as _historia. It is assigned
        /// just before the dictionary worker starts, because that worker calls it immediately.
        /// </summary>
        private BazaDanychPP _bazaDanychOrm;
        /// <summary>
        /// Runs on the UI thread, and each step depends on the one before it. Logging needs the
        /// settings directory, licences must exist before user features are checked, and the
        /// history connection must work before login and the version check. Closing early uses
        /// Shutdown or Environment.Exit, and the interactive path ends by blocking in
        /// MainWindow.ShowDialog.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            // The stopwatch is restarted after each stage so that every ZalogujWydajnoscOperacji
            // entry records only that stage's duration.
            var stopwatchCalegoTestu = Stopwatch.StartNew();

            // With explicit shutdown, closing the configurator, connection or login dialog does
            // not end the application before MainWindow exists. The mode is switched back just
            // before the main window is shown.
            ShutdownMode=ShutdownMode.OnExplicitShutdown;
            // https://stackoverflow.com/questions/2541812/wpf-application-level-exception-handling-catch-all
            Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
            // This subscribes the same dispatcher event a second time. Both handlers check
            // e.Handled, so whichever runs second finds it already set and does nothing.
            DispatcherUnhandledException+=App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            
          
            // This is the time elapsed since this process started, measured from the process start
            // time converted to UTC. It is written into the first log entry.
            var timeSinceBoot = DateTime.UtcNow - Process.GetCurrentProcess().StartTime.ToUniversalTime();

            
            base.OnStartup(e);
            var assembly = Assembly.GetExecutingAssembly();
            var appName = "DorvaTor";
            var versionName = assembly.GetName().Version.ToString();
            var katalogAplikacji = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia);

          
            var bazaUstawien = new UstawieniaZPliku(katalogAplikacji);

            
            
            // The logger is configured before anything is logged. It gets the settings store, the
            // log directory and the exception-reading service.
            Loger.Instance.OdsiezKonfiguracje(bazaUstawien, Serializacja.GetKatalogAplikacji(MiejsceZapisu.Logi),new OdczytywanieWyjatkuService());
            

            Loger.Instance.ZalogujInformacje($"Start aplikacji {appName} {versionName}: {timeSinceBoot.ToString()}");
            // Screen reader support is switched on from the admin preferences before any window is
            // created.
            if (AdminPrefs.Instance.WsparcieDlaCzytnikowEkranu)
            {
                CzytnikiEkranu.UruchomWsparcieDlaCzytnikowEkranu();
            }

          

            // The build date of the executing assembly feeds licence creation here and again in
            // the licence background check.
            var dataKompilacji = DataPublikacjiAplikacji.GetBuildDateTime(assembly);

            Loger.Instance.ZalogujWydajnoscOperacji($"Załadowanie podstawowych danych",stopwatchCalegoTestu.ElapsedMilliseconds);
            stopwatchCalegoTestu=Stopwatch.StartNew();
            // If there is no demo id and all six licence keys are blank, this is treated as a
            // first run. The configurator dialog is shown, and whatever it set is saved to
            // AdminPrefs before licences are created.
            if (AdminPrefs.Instance.IdDemo == 0 && string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjny) &&
                string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyMagazyn) &&
                string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnySubiektNexoMagazyn) &&
                string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyS2Sgt) &&
                string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyAllegro) &&
                string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyEtykietator))
            {
                //Etap 1 Instalacji Programu

                var wnd = new KonfiguratorView(appName, versionName, dataKompilacji, bazaUstawien);
                wnd.ShowDialog();
                Model.COMON.AdminPrefs.Instance.Zapisz();
            }

            // Licences are always created here, whether or not the configurator ran, so
            // LicencjaDorvaTor is available for the check on the next line.
            AdminPrefs.Instance.UtworzLicencje(appName, versionName, dataKompilacji);

            // Only a TaskCentre term licence reads the TaskCentre parameters and passes them to
            // AdminPrefs. Available features are refreshed after that, so they reflect it.
            if (AdminPrefs.Instance.LicencjaDorvaTor.RodzajLicencji == Model.COMON.ENUMS.RodzajeLicencji.TerminowaTaskCentre)
            {
                var parametryTaskCentre = ParametryTaskCentre.Odczytaj();
                Model.COMON.AdminPrefs.Instance.UstawWersjeTaskCentre(parametryTaskCentre);

            }
            AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
            Loger.Instance.ZalogujWydajnoscOperacji("ładowanie licencji",stopwatchCalegoTestu.ElapsedMilliseconds);

            stopwatchCalegoTestu=Stopwatch.StartNew();
            // The history configuration is read from its file if that file exists. Otherwise
            // default local settings pointing to the default database path are built and written
            // to the file first, so the next start takes the first branch.
            if (bazaUstawien.CzyIstnieje(Konfiguracja.NAZWA_PLIKU))
            {
                var konfiguracja = bazaUstawien.ZPliku<Konfiguracja>(Konfiguracja.NAZWA_PLIKU);
                _historia=new Model.HISTORIA.Historia(konfiguracja);
            }
            else
            {
                var konfiguracja = new Konfiguracja();
                string sciezkaDomyslnejBazy = Serializacja.GetDomyslnaSciezkaBazy();
                
                KonfiguracjaBuilder.UstawDomyslneLokalne(konfiguracja,sciezkaDomyslnejBazy);
                bazaUstawien.DoPliku(konfiguracja);
                _historia=new Model.HISTORIA.Historia(konfiguracja);
            }
            Loger.Instance.ZalogujWydajnoscOperacji("Uruchomienie historii",stopwatchCalegoTestu.ElapsedMilliseconds);
            stopwatchCalegoTestu=Stopwatch.StartNew();
            // On a failed connection, the user edits the connection settings in a dialog. The
            // configuration is then re-read from the file and a new Historia is built from it, so
            // the second check tests the edited settings.
            if (!_historia.CzyPolaczeniePrawidlowe)
            {
                DXMessageBox.Show(
                    "Nie udało się połączyć z bazą programu DorvaTor2.Sprawdź konfigurację połączenia.",
                    "Polączenie z historią", MessageBoxButton.OK, MessageBoxImage.Error);
                var wnd = new KonfiguracjaPolaczeniaDoHistoriiView(new KonfiguracjaPolaczeniaDoHistoriiViewModel(bazaUstawien));
                wnd.ShowDialog();

                var konfiguracja = bazaUstawien.ZPliku<Konfiguracja>(Konfiguracja.NAZWA_PLIKU);
                _historia=new Model.HISTORIA.Historia(konfiguracja);

                if (!_historia.CzyPolaczeniePrawidlowe)
                {
                    DXMessageBox.Show(
                        "Nie skonfigurowano poprawnie połączenia. Uruchom aplikację ponownie i spróbuj po raz kolejny.",
                        "Konfiguracja połączenia", MessageBoxButton.OK, MessageBoxImage.Error);

                    // Shutdown does not leave OnStartup by itself, which is why the connection is
                    // checked again right below and the method returns.
                    Shutdown();
                }
                
            }
            // Every path that reaches this line without a working history connection stops here,
            // before the ORM and the background jobs are created.
            if (!_historia.CzyPolaczeniePrawidlowe)
            {
                return;
            }
            // This must come before the dictionary worker starts, because
            // WorkerPobieranieSlownikowOnDoWork calls _bazaDanychOrm first.
            _bazaDanychOrm=new BazaDanychPP(_historia.Baza.ConnectionString);
            Loger.Instance.ZalogujWydajnoscOperacji("Sprawdzanie połączenia z historią",stopwatchCalegoTestu.ElapsedMilliseconds);
            stopwatchCalegoTestu=Stopwatch.StartNew();
            // The dictionary load runs in the background while the login dialog is built and shown
            // below.
            UruchomPobieranieWartosciSLownikowychWTle();


            // Login is required only when the licensed feature set includes users and user control
            // is turned on. Otherwise the work mode is set without a user, with every argument
            // false or null.
            if (AdminPrefs.Instance.FunkcjeWWersjach.Uzytkownicy &&
                Model.COMON.AdminPrefs.Instance.KontrolaUzytkownikow)
            {
                //Użytkownmicy
                var daWloguUzytkownikow = _historia as ILogowanieUzytkownika;
                var loginViewModel = default(LoginViewModel);
                    
                // The list stays empty when workstation choice is off, so LoginViewModel always
                // gets a non-null list.
                var wartosciSlownika = new List<WartoscSlownika>();
                //pobranie wartości słownikowych
                if (Model.COMON.AdminPrefs.Instance.WyborStanowiskaPracy)
                {
                    //dociagniecie wartości słownikowych
                    if (_historia.WartosciSlownikowe== null || !_historia.WartosciSlownikowe.Any())
                    {
                        // The login dialog needs the dictionary values now. If the list is still
                        // null or empty, they are fetched here directly instead of waiting for the
                        // background load.
                        _historia.PobierzSlowniki();
                    }
                    // Only the active values of the workstation dictionary are offered in the
                    // login dialog.
                    wartosciSlownika=FiltrWartosciSlownika
                        .GetAktywne(_historia.WartosciSlownikowe, SlownikDefionowany.StanowiskoPracy);
                }
                //generujemy listę z login view model
                if (AdminPrefs.Instance.WyborUzytkownikaZListyRowijanej)
                {
                    // In drop-down mode, the view model also gets the logins of active users. The
                    // other constructor leaves that list out.
                    var listaUzytkownikow = _historia.PobierzLoginyAktywnychUzytkownikow();
                    loginViewModel = new LoginViewModel(daWloguUzytkownikow,listaUzytkownikow,
                        wartosciSlownika,AdminPrefs.Instance.WymagajWprowadzeniaStanowiskaPracy);
                }
                else
                {
                    loginViewModel = new LoginViewModel(daWloguUzytkownikow,wartosciSlownika,AdminPrefs.Instance.WymagajWprowadzeniaStanowiskaPracy);
                }

                var wndLogin = new LoginView(loginViewModel);
                wndLogin.ShowDialog();

                // The process ends if the dialog closed without a successful login or without the
                // choice being saved.
                if (!loginViewModel.CzyUzytkownikUwiezytelniony || !loginViewModel.CzyZapisany)
                {
                    Environment.Exit(0);
                }
                else
                {
                    //pobranie uprawnień wybranego użytkowniukato i ich przekazanie do settings przegladarki
                 
                    var uprawnieniaWybranegoUzytkownika = _historia
                        .PobierzZUprawnieniami(loginViewModel.IstniejacyUzytkownik.ID);
                    
                    // The logged-in user's permissions and the full function list go into the work
                    // mode, followed by the chosen workstation.
                    var funkcje = new WszystkieFunkcje().Get();
                    AdminPrefs.Instance.UstawTrybPracy(true,uprawnieniaWybranegoUzytkownika,funkcje,null);
                    AdminPrefs.Instance.SetStanowiskoPracy(loginViewModel.WybraneStanowiskoPracy);
                    
                    
                }
            }
            else
            {
                //brak konta administera seria
                AdminPrefs.Instance.UstawTrybPracy(false,null,null,null);

            }
        
            Loger.Instance.ZalogujWydajnoscOperacji("Ustawianie użytkownika",stopwatchCalegoTestu.ElapsedMilliseconds);
            stopwatchCalegoTestu=Stopwatch.StartNew();
            //Sprawdzanie wersji bazy
            var wersjaBazy = _historia.GetWersjeBazy();

            // Three outcomes depend on the database version. Below the minimum, the app shows an
            // error and exits. From the minimum up to below the current version, it offers an
            // upgrade. Above the current version, it shows an information message and continues.
            // For example, with a minimum of 5 and a current version of 8: 4 exits, 6 asks for an
            // upgrade, 8 passes silently and 9 informs.
            if (wersjaBazy < _historia.WYMAGANA_WERSJA_DB)
            {
                var linkDoForum = LinkiDoForum.PodpowiedziWersjaBazy;
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Aktualizacja z aktualnej wersji bazy '{wersjaBazy}' do wersji '{_historia.WERSJA_DB}' nie jest możliwa za pomocą tego instalatora. Sprawdź na forum programu, którą wersję programu należy zainstalować najpierw.",
                    linkDoForum,
                    new List<string>
                    {
                        $"Jeżeli aktualizujesz z wersji starszej niż v19.*, najpierw należy zainstalować wersję v21.1.0.{Environment.NewLine}Dopiero po instalacji tej wersji i zaktualizowaniu bazy danych można przejść do instalacji kolejnych wersji programu."
                    }, null));
                // After the error window closes, the process ends immediately, so nothing below
                // runs on a database that is too old.
                Environment.Exit(0);
            }


            if (wersjaBazy >= _historia.WYMAGANA_WERSJA_DB && wersjaBazy < _historia.WERSJA_DB)
            {
               
                // The prompt shows the database file path and the server so the user can see which
                // database will be changed.
                if (DXMessageBox.Show($"Wymagana jest aktualizacja bazy danych programu DorvaTor2" +
                                      $"{Environment.NewLine}Aktualna wersja: {wersjaBazy}" +
                                      $"{Environment.NewLine}Wersja docelowa: {_historia.WERSJA_DB}" +
                                      $"{Environment.NewLine}Lokalizacja bazy: {_historia.Baza.GetSciezkaPliku()}" +
                                      $"{Environment.NewLine}Serwer: {_historia.Baza.GetAdresSerwera()}" +
                                      $"{Environment.NewLine}{Environment.NewLine}UWAGA! Zalecane jest przygotowanie kopii zapasowej przed wykonaniem aktualizacji." +
                                      $"{Environment.NewLine}{Environment.NewLine}Czy chcesz zaktualizować bazę?",
                        "Aktualizacja bazy", MessageBoxButton.YesNo,
                        MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // The upgrade target is WERSJA_DB, and the application name and version are
                    // passed along with it. Only a true result shows the success message, and
                    // startup continues either way.
                    var czyWykonanoAkutalizacje = _historia.AktualizujBaze(_historia.WERSJA_DB,
                        $"{appName} {versionName}");
                    if (czyWykonanoAkutalizacje)
                    {
                        DXMessageBox.Show($"Aktualizacja przebiegła pomyślnie.", "Aktualizacja bazy",
                            MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else
                {
                    // Declining the upgrade only shows a warning. The application then keeps
                    // working against the older schema.
                    DXMessageBox.Show($"Praca z bazą w innej wersji może powodować nieprawidłowe działanie.",
                        "Aktualizacja bazy", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else if (wersjaBazy > _historia.WERSJA_DB)
            {
                DXMessageBox.Show($"Aktualna wersja bazy ({wersjaBazy}) jest wyższa niż zalecana ({_historia.WERSJA_DB}) dla tej wersji programu DorvaTor2." +
                                  $"{Environment.NewLine}Prawdopodobnie na innym stanowisku została zainstalowana nowsza wersja programu DorvaTor, która zaktualizowała bazę danych.", "Aktualizacja bazy", MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
            Loger.Instance.ZalogujWydajnoscOperacji("Aktualizacja bazy",stopwatchCalegoTestu.ElapsedMilliseconds);
            stopwatchCalegoTestu=Stopwatch.StartNew();

            // Any command-line argument switches to batch mode. The raw arguments are logged and
            // kept in parametry so the error window can show them.
            if (e.Args.Any())
            {
                AdminPrefs.Instance.UruchomienieZParametrow=true;
                var parametry = $"Parametr: {string.Join(" ",e.Args.ToList())}";
                Loger.Instance.ZalogujInformacje(parametry);

                try
                {
                    var parametryWywolaniaAplikacji = ParametryWywolaniaAplikacji.ZArgumentow(e.Args);
                    // The three WfMag sources all go to WfMagOperacje, which also gets the
                    // settings store and the ORM. Subiekt GT gets only the history object.
                    if (parametryWywolaniaAplikacji.Zrodlo==Zrodlo.WfMagHand
                        || parametryWywolaniaAplikacji.Zrodlo==Zrodlo.WfMagMag
                        || parametryWywolaniaAplikacji.Zrodlo==Zrodlo.WfMagZam)
                    {
                        WfMagOperacje.PrzygotujLpZOperacji(parametryWywolaniaAplikacji, _historia,bazaUstawien,_bazaDanychOrm);
                    }
                    else if (parametryWywolaniaAplikacji.Zrodlo==Zrodlo.SubiektGT)
                    {
                        SubiektGtOperacje.PrzygotujListZCmd(parametryWywolaniaAplikacji, _historia);
                    }
                    else
                    {
                        // Any other source is rejected here. The catch below reports it like any
                        // failure from the two handlers.
                        throw new KomunikatException(
                            $"Źródło {parametryWywolaniaAplikacji.Zrodlo} nie jest obecnie wspierane");
                    }
                }
                catch (Exception ex)
                {
                    // The error window shows the exception together with the joined argument text,
                    // so the user sees which call failed.
                    var wnd = new DorvaTor.View.COMMON.BLEDY.BladViev(new DorvaTor.View.COMMON.BLEDY.BladVievModel(ex, parametry));
                    wnd.ShowDialog();

                }


                // Batch mode always ends the process here, whether or not the job succeeded.
                // MainWindow and the cleanup and licence workers are never started in this mode.
                Environment.Exit(0);
                return;
            }
            //Okno główne

            Loger.Instance.ZalogujInformacje("Uruchamianie programu bez argumentów");

            // This finds out which carrier environments are in test mode. A null or empty result
            // leaves the window title unchanged.
            var trybiTestowe = SrodowiskaPrzewoznikow.SprzwdzKtoreSaTestowe();
         
          
            // These jobs start only in interactive mode and run alongside the main window. None of
            // them is awaited.
            UruchomWEryfikacjeLicencjiOnLineWTle();
            UruchomUsuwanieWydrukowWTle();
            UruchomUsuwanieLogow();
            UruchomUsuwanieZapisanychEtykiet();
            UruchomUsuwanieZapisanychKomunikatow();


            // From now on, closing the main window ends the application, replacing the
            // explicit-shutdown mode used during the startup dialogs.
            ShutdownMode=ShutdownMode.OnMainWindowClose;
            Loger.Instance.ZalogujInformacje("Uruchamianie MainWindow");
            Current.MainWindow=new MainWindow(_historia);
            // The comparison with true lets a null result count as no test environments.
            if (trybiTestowe?.Any() == true)
            {
                Current.MainWindow.Title+=" ŚRODOWISKA TESTOWE";
            }
                    
            if (AdminPrefs.Instance.UruchamiajZmaksymalizowany)
            {
                Current.MainWindow.WindowState=WindowState.Maximized;
            }
            else
            {
                Current.MainWindow.WindowState=WindowState.Normal;
            }
                    
            // ShowDialog blocks OnStartup until the main window is closed.
            Current.MainWindow.ShowDialog();

        }

        /// <summary>
        /// Creates a new worker on each call and starts it at once on a thread-pool thread.
        /// </summary>
        private void UruchomPobieranieWartosciSLownikowychWTle()
        {
            _workerPobieranieSlownikow=new BackgroundWorker();
            _workerPobieranieSlownikow.DoWork+=WorkerPobieranieSlownikowOnDoWork;
            _workerPobieranieSlownikow.RunWorkerAsync();
        }

        private void UruchomUsuwanieWydrukowWTle()
        {
            _workerUsuwanieWydrukow=new BackgroundWorker();
            _workerUsuwanieWydrukow.DoWork+=WorkerUsuwanieWydrukowOnDoWork;
            _workerUsuwanieWydrukow.RunWorkerAsync();
        }

        /// <summary>
        /// Runs off the UI thread. A value of zero or less for the setting turns cleanup off.
        /// </summary>
        private void WorkerUsuwanieWydrukowOnDoWork(object sender, DoWorkEventArgs e)
        {
            if (AdminPrefs.Instance.LiczbaDniPoKtorychUsuwacWydruki>0)
            {
                //Usuwamy wydruki starsze niż liczba dni ustawienia
                var katalog = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Wydruki);
                // The cutoff is midnight today minus N days. For example, with N = 7 on the 10th,
                // files created before midnight of the 3rd are deleted.
                var dataGraniczna = DateTime.Today.AddDays(-1*AdminPrefs.Instance.LiczbaDniPoKtorychUsuwacWydruki);
                var katalogTemp = new DirectoryInfo(katalog);
                // Only files directly in the printouts directory are checked, using their local
                // creation time. Subdirectories are left alone.
                var pliki = katalogTemp.GetFiles()
                    .Where(x => x.CreationTime < dataGraniczna)
                    .ToList();
                foreach (var plik in pliki)
                {
                    // An exception here, such as from a locked file, stops the remaining
                    // deletions. BackgroundWorker keeps the exception, so it does not reach the
                    // global handlers below.
                    plik.Delete();
                }
            }
        }
        private void UruchomUsuwanieLogow()
        {
            _workerUsuwanieLogow=new BackgroundWorker();
            _workerUsuwanieLogow.DoWork+=WorkerUsuwanieLogowOnDoWork;
            _workerUsuwanieLogow.RunWorkerAsync();
        }

        /// <summary>
        /// Log files are cleaned the same way as printouts, using their own day count and the log
        /// directory.
        /// </summary>
        private void WorkerUsuwanieLogowOnDoWork(object sender, DoWorkEventArgs e)
        {
            if (AdminPrefs.Instance.LiczbaDniPoKtorychUsuwacLogi>0)
            {
                //Usuwamy logi starsze niż liczba dni ustawienia
                var katalog = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Logi);
                // This is the same cutoff arithmetic as for printouts. For example, N = 30 removes
                // log files created more than 30 whole days before today's midnight.
                var dataGraniczna = DateTime.Today.AddDays(-1*AdminPrefs.Instance.LiczbaDniPoKtorychUsuwacLogi);
                var katalogTemp = new DirectoryInfo(katalog);
                var pliki = katalogTemp.GetFiles()
                    .Where(x => x.CreationTime < dataGraniczna)
                    .ToList();
                foreach (var plik in pliki)
                {
                    plik.Delete();
                }
            }
        }

        private void UruchomUsuwanieZapisanychEtykiet()
        {
            _workerUsuwanieZapisanychEtykiet=new BackgroundWorker();
            _workerUsuwanieZapisanychEtykiet.DoWork+=WorkerUsuwanieZapisanychEtykietOnDoWork;
            _workerUsuwanieZapisanychEtykiet.RunWorkerAsync();
        }

        /// <summary>
        /// Unlike the file cleanups, this deletes saved labels from the history database. The day
        /// count comes from the current profile's data-saving settings.
        /// </summary>
        private void WorkerUsuwanieZapisanychEtykietOnDoWork(object sender, DoWorkEventArgs e)
        {
            if (_historia != null)
            {
                var ustawieniaZapisywaniaDanychListu =
                    _historia.PobierzUstawienieAktualnegoProfilu<ZapisywanieDanychListuUstawienia>(
                        RodzajUstawienia.HistoriaZapisywanieDanychListu);
                // Zero or a negative day count turns label removal off for this profile.
                if (ustawieniaZapisywaniaDanychListu.UsuwanieEtykietLiczbaDni>0)
                {
                    var dataGraniczna = DateTime.Today
                        .AddDays(-1*ustawieniaZapisywaniaDanychListu.UsuwanieEtykietLiczbaDni);
                    // The number of deleted entries returned by the history object is written to
                    // the log along with the cutoff date.
                    var usuniety = _historia.UsunZapisaneEtykiety(dataGraniczna);
                    Loger.Instance.ZalogujWaznaInformacje($"Usuwanie zapisanych etykiet po dacie {dataGraniczna}, affected: {usuniety}");
                }
            }
            else
            {
                Loger.Instance.ZalogujWaznaInformacje("Brak ustawień historii - usuwanie zapisanych etykiet wstrzymane");
            }
        }

        private void UruchomUsuwanieZapisanychKomunikatow()
        {
            _workerUsuwanieZapisanychKomunikatow=new BackgroundWorker();
            _workerUsuwanieZapisanychKomunikatow.DoWork+=WorkerUsuwanieZapisanychKomunikatowOnDoWork;
            _workerUsuwanieZapisanychKomunikatow.RunWorkerAsync();
        }

        /// <summary>
        /// This mirrors label cleanup for saved messages. The same settings object is read, using
        /// its message day count.
        /// </summary>
        private void WorkerUsuwanieZapisanychKomunikatowOnDoWork(object sender, DoWorkEventArgs e)
        {
            if (_historia != null)
            {
                var ustawieniaZapisywaniaDanychListu =
                    _historia.PobierzUstawienieAktualnegoProfilu<ZapisywanieDanychListuUstawienia>(
                        RodzajUstawienia.HistoriaZapisywanieDanychListu);
                if (ustawieniaZapisywaniaDanychListu.UsuwanieKomunikatowLiczbaDni>0)
                {
                    var dataGraniczna = DateTime.Today
                        .AddDays(-1*ustawieniaZapisywaniaDanychListu.UsuwanieKomunikatowLiczbaDni);
                    var usuniety = _historia.UsunZapisaneKomunikaty(dataGraniczna);
                    Loger.Instance.ZalogujWaznaInformacje($"Usuwanie zapisanych komunikatów po dacie {dataGraniczna}, affected: {usuniety}");
                }
            }
            else
            {
                Loger.Instance.ZalogujWaznaInformacje("Brak ustawień historii - usuwanie zapisanych komunikatów wstrzymane");
            }
        }

        /// <summary>
        /// Runs on a worker thread while the login and version-check steps continue on the UI
        /// thread. It first queries the ORM database version, then loads dictionary values, package
        /// dictionary values, VAT rates and countries into _historia.
        /// </summary>
        private void WorkerPobieranieSlownikowOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            _bazaDanychOrm.GetWersjaBazy();
            _historia.PobierzWartosciSlownikowe();
            _historia.PobierzWartosciSlownikaPaczek();
            _historia.PobierzStawkiVAT();
            _historia.PobierzKraje();
        }


        private void UruchomWEryfikacjeLicencjiOnLineWTle()
        {
            _workerLicencji=new BackgroundWorker();
            _workerLicencji.DoWork+=WorkerLicencjiOnDoWork;
            _workerLicencji.RunWorkerAsync();
        }


        /// <summary>
        /// Verifies each licence whose key is not blank, then refreshes the available features.
        /// This updates AdminPrefs from the worker thread while the main window is already open.
        /// </summary>
        private void WorkerLicencjiOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            Loger.Instance.ZalogujInformacje("Rozpoczęto weryfikację licencji w tle");
            if (!string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjny))
            {
                AdminPrefs.Instance.LicencjaDorvaTor.WeryfikujLicencje();
            }
            if (!string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnySuperAdmin))
            {
                AdminPrefs.Instance.LicencjaSuperAdmin.WeryfikujLicencje();
            }


            if (!string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyEtykietator))
            {
                AdminPrefs.Instance.LicencjaEtykietator.WeryfikujLicencje();
            }
            if (!string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyProsteZlecenia))
            {
                AdminPrefs.Instance.LicencjaProsteZlecenia.WeryfikujLicencje();
            }

           
            // When the main, simple-orders and labeller keys are all blank, the demo path decides
            // what is verified. A positive demo id verifies the DorvaTor licence, and otherwise a
            // licence built by LicencjaFactory from the build date is verified.
            if (string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjny)
                              && string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyProsteZlecenia)
                              && string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyEtykietator))
            {
                if (AdminPrefs.Instance.IdDemo>0)
                {
                    AdminPrefs.Instance.LicencjaDorvaTor.WeryfikujLicencje();
                }
                else
                {
                    var dataKompilacji = DataPublikacjiAplikacji.GetBuildDateTime(Assembly.GetExecutingAssembly());
                    var licencja = LicencjaFactory.GetSpreparowanaLicencjaValrelioNieMaDema(dataKompilacji);
                    licencja.WeryfikujLicencje();
                }
            }
            // Features are refreshed after all verifications, so their results are reflected in
            // what the main window allows.
            AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
            Loger.Instance.ZalogujInformacje("Zakończono weryfikację licencji w tle");
        }

   

        /// <summary>
        /// The body is empty and does not call base.OnExit, so handlers attached to the
        /// Application.Exit event are not raised.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            
        }

        /// <summary>
        /// Applies the skin named in the admin preferences through DXThameHelper. It has the
        /// signature of a Startup event handler.
        /// </summary>
        private void OnAppStartup_UpdateThemeName(object sender, StartupEventArgs e)
        {
            DXThameHelper.UstawSkorke(AdminPrefs.Instance.Skorka);
        }

        #region GLOBALNE BŁĘDY

        // https://stackoverflow.com/questions/2541812/wpf-application-level-exception-handling-catch-all
        private void Current_DispatcherUnhandledException(object sender,
            System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // The check on Handled makes the first of the two subscribed handlers do the work.
            // Setting Handled to true keeps the dispatcher and the application running after the
            // error is shown.
            if (!e.Handled)
            {
                Loger.Instance.ZalogujBlad(e.Exception);
                e.Handled=true;
                WyswietlenieBleduService.Wyswietl(e.Exception);
            }
        }

        private void App_DispatcherUnhandledException(object sender,
            System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            if (!e.Handled)
            {
                // This is the second subscriber to the same dispatcher event. It acts only if the
                // other handler has not already marked the exception as handled.
                Loger.Instance.ZalogujBlad(e.Exception);
                e.Handled=true;
                WyswietlenieBleduService.Wyswietl(e.Exception);
            }
        }

        // https://stackoverflow.com/questions/10202989/catch-all-exceptions-even-those-comming-from-other-threads
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // This catches exceptions from any thread, including those that never pass through the
            // dispatcher. It logs and displays the error but does not mark it handled in any way.
            Loger.Instance.ZalogujBlad((Exception) e.ExceptionObject);
            WyswietlenieBleduService.Wyswietl((Exception) e.ExceptionObject);
        }

        private void OnDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // This handler logs the exception even when it is already handled, but shows the error
            // window only when it is not yet handled.
            Loger.Instance.ZalogujBlad(e.Exception);
            if (!e.Handled)
            {
                e.Handled=true;
                WyswietlenieBleduService.Wyswietl(e.Exception);
            }
        }

        #endregion
    }
}
