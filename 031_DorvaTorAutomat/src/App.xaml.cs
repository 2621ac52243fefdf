/*
 * Starts the WPF application: it hooks the unhandled-exception handlers, loads file settings,
 * configures the logger, sets up the license and features, then opens the history database and
 * checks its version. If there are command-line arguments, ObslugaWywolania runs them without a
 * window and the process exits. Otherwise it applies the skin, stops if another process has the
 * same name, and shows MainWindow modally, passing in the shared history, database, settings and
 * UI services.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.COMMON.OKNA;

namespace DorvaTor.Automat
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Settings store rooted in the application's settings folder; it is created first because
        /// the logger configuration and the history configuration both take it.
        /// </summary>
        private UstawieniaZPliku _bazaUstawienPlikowych;
        private Historia _historia;
        private BazaDanychPP _historiaCore;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        protected override void OnStartup(StartupEventArgs e)
        {
            // Current is this application, so both handlers join the same event; the first marks
            // the exception handled, and the second then skips it.
            Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // The handlers are registered before base.OnStartup, so failures in the rest of
            // startup are logged and shown.
            base.OnStartup(e);

            var executing = Assembly.GetExecutingAssembly();
            var nazwa = "PP AutoTask";
            var wersja = executing.GetName().Version.ToString();
            var dataKompilacji = DataPublikacjiAplikacji.GetBuildDateTime(executing);

            // The settings files (the database's among them) are in the folder where the main program
            // keeps them.
            _bazaUstawienPlikowych = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));
            Loger.Instance.OdsiezKonfiguracje(_bazaUstawienPlikowych, Serializacja.GetKatalogAplikacji(MiejsceZapisu.Logi), new OdczytywanieWyjatkuService());
            if (AdminPrefs.Instance.WsparcieDlaCzytnikowEkranu)
            {
                CzytnikiEkranu.UruchomWsparcieDlaCzytnikowEkranu();
            }

            // This is the time elapsed since the process started, so the log records how long
            // startup took; a process started 1.5 s earlier logs 00:00:01.5000000.
            var start = DateTime.UtcNow - Process.GetCurrentProcess().StartTime.ToUniversalTime();

            Loger.Instance.ZalogujInformacje($"Start aplikacji {nazwa} {wersja}: {start}");

            // The license is built from name, version and build date before the available features
            // are refreshed; the AutoTask key is verified only when it is not blank.
            AdminPrefs.Instance.UtworzLicencje(nazwa, wersja, dataKompilacji);
            AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
            if (!string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyAutoTask))
            {
                AdminPrefs.Instance.LicencjaAutoTask.WeryfikujLicencje();
            }

            _windowService = new WindowService();
            // The message service is built on the window service, so the window service must exist
            // first.
            _messageService = new MessageBoxService(_windowService);

            var konfiguracjaHistorii = _bazaUstawienPlikowych.ZPliku<ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja>(ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja.NAZWA_PLIKU);
            _historia = new Historia(konfiguracjaHistorii);
            // The second database object shares the history database's connection string, so both
            // work on the same database.
            _historiaCore = new BazaDanychPP(_historia.Baza.ConnectionString);

            int wersjaBazy = _historia.GetWersjeBazy();
            // A version mismatch is logged and shown only outside parameter mode. An older database,
            // which this program cannot upgrade, ends startup; a newer one (updated by a newer
            // program elsewhere) is only reported, as in the main program.
            if (wersjaBazy != _historia.WERSJA_DB)
            {
                var komunikatWersji = $"Nieprawidłowa wersja bazy {wersjaBazy}, wymagana wersja: {_historia.WERSJA_DB}.";
                Loger.Instance.ZalogujWaznaInformacje(komunikatWersji);
                if (!e.Args.Any())
                {
                    _messageService.ShowError(komunikatWersji, "Uruchomienie bazy");
                }

                if (wersjaBazy < _historia.WERSJA_DB)
                {
                    Environment.Exit(0);
                }
            }

            // In parameter mode the process always exits with code 0, even on a missing license or
            // a failed call, so MainWindow is never shown.
            if (e.Args.Any())
            {
                // For example, the arguments "a b" are logged as "Parametr: a b".
                var parametry = "Parametr: " + string.Join(" ", e.Args.ToList());
                Loger.Instance.ZalogujInformacje(parametry);

                if (!AdminPrefs.Instance.FunkcjeWWersjach.AutoTask)
                {
                    Loger.Instance.ZalogujWaznaInformacje("Brak odpowiedniej licencji");

                    Environment.Exit(0);
                }

                var obslugaWywolania = new ObslugaWywolania(_bazaUstawienPlikowych, _historia, _historiaCore);
                try
                {
                    obslugaWywolania.UruchomZparametrow(e.Args);
                }
                catch (Exception exception)
                {
                    // The exception is logged with the full argument text and not rethrown.
                    Loger.Instance.ZalogujBlad($"Wywołanie z parametrów: {parametry}", exception);
                }

                Environment.Exit(0);
            }

            DXThameHelper.UstawSkorke(AdminPrefs.Instance.Skorka);

            // The count includes this process, so a value above 1 means another process with the
            // same name is running.
            if (Process.GetProcessesByName("DorvaTor.Automat").Length > 1)
            {
                _messageService.ShowError($"Inna instancja programu jest już uruchomiona", "Uruchamianie");
                Environment.Exit(0);
            }

            Loger.Instance.ZalogujInformacje("Uruchamianie MainWindow");
            var window = new MainWindow(_historia, _historiaCore, _bazaUstawienPlikowych, _windowService, _messageService)
            {
                Title = $"{nazwa} {wersja}"
            };
            // ShowDialog blocks inside OnStartup until the main window closes.
            window.ShowDialog();
        }

        private void OnAppStartup_UpdateThemeName(object sender, StartupEventArgs e)
        {
            DXThameHelper.UstawSkorke(AdminPrefs.Instance.Skorka);
        }

        private void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            //wyświetlenie nieobsłużonego wyjątku w wątku System.Windows.Application.Current.Dispatcher.MainThread
            if (!e.Handled)
            {
                // Process unhandled exception

                Loger.Instance.ZalogujBlad(e.Exception);
                // Marking the exception handled stops WPF from shutting down the application; the
                // error is then shown to the user.
                e.Handled = true;

                WyswietlenieBleduService.Wyswietl(e.Exception);
            }
        }

        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            //wyświetlenie nieobsłużonego wyjątku w wątku System.Windows.Application.MainWindow.Dispatcher.MainThread
            if (!e.Handled)
            {
                // Process unhandled exception

                Loger.Instance.ZalogujBlad(e.Exception);
                e.Handled = true;

                WyswietlenieBleduService.Wyswietl(e.Exception);
            }
        }

        /// <summary>
        /// This handler receives exceptions from any thread; the event has no Handled flag, so it
        /// can only log and display them.
        /// </summary>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            //wyświetlenie nieobsłużonego wyjątku w Thread.CurrentThread
            Loger.Instance.ZalogujBlad((Exception)e.ExceptionObject);

            WyswietlenieBleduService.Wyswietl((Exception)e.ExceptionObject);
        }
        void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Every exception is logged, even one already handled, but only one that is still
            // unhandled is marked handled and displayed.
            Loger.Instance.ZalogujBlad(e.Exception);
            // Try to recover from exception
            if (!e.Handled)
            {
                e.Handled = true;
                WyswietlenieBleduService.Wyswietl(e.Exception);
            }
        }
    }
}
