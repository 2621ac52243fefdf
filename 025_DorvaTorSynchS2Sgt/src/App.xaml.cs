using System;
using System.Windows;
using System.Windows.Threading;
using DorvaTor.Model.COMON;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.View.COMMON.BLEDY;

namespace DorvaTor.Synch.S2Sgt
{
    /// <summary>
    /// The program's start: as the main program's, the logger is configured into the logs folder from the
    /// settings folder, and an exception that no command caught is logged and shown instead of ending the
    /// program.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            // Covers exceptions outside the dispatcher; it logs and shows them but cannot keep the process alive.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            base.OnStartup(e);
            Loger.Instance.OdsiezKonfiguracje(new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia)),
                Serializacja.GetKatalogAplikacji(MiejsceZapisu.Logi), new OdczytywanieWyjatkuService());
        }

        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (!e.Handled)
            {
                Loger.Instance.ZalogujBlad(e.Exception);
                // Handled keeps the program running after the message is shown.
                e.Handled = true;
                WyswietlenieBleduService.Wyswietl(e.Exception);
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Loger.Instance.ZalogujBlad((Exception)e.ExceptionObject);
            WyswietlenieBleduService.Wyswietl((Exception)e.ExceptionObject);
        }
    }
}
