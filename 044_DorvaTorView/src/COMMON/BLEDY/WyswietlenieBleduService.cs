/*
 * Shows an exception in a form chosen by its exact runtime type. KomunikatException and
 * BrakUprawnienException get message boxes, and KomunikatZOpisemException gets the described-error
 * dialog. Any other type is logged through BladVievModel and then shown in a generic error dialog.
 * Because the checks use GetType() ==, subclasses take the generic path.
 */
using System;
using System.Windows;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.OKNA;

namespace DorvaTor.View.COMMON.BLEDY
{
    public class WyswietlenieBleduService
    {
        /// <summary>
        /// Creates default window and message services, then delegates.
        /// </summary>
        public static void Wyswietl(Exception ex)
        {
            IWindowService windowService = new WindowService();
            IMessageBoxService messageService = new MessageBoxService();
            Wyswietl(windowService, messageService, ex);
        }

        public static void Wyswietl(IWindowService windowService, IMessageBoxService messageService, Exception ex)
        {
            if (ex.GetType() == typeof(KomunikatException))
            {
                messageService.Show(ex.Message, "Komunikat", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (ex.GetType() == typeof(KomunikatZOpisemException))
            {
                var bladekran = new BladZOpisemView((KomunikatZOpisemException)ex);
                bladekran.ShowDialog();
                return;
            }

            if (ex.GetType() == typeof(BrakUprawnienException))
            {
                messageService.Show(ex.Message, "Kontrola uprawnień", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Only this generic path writes the error to the log.
            var bladbs = new BladVievModel(ex);
            Loger.Instance.ZalogujBlad(bladbs.Informacje);
            var viewblad = new BladViev(bladbs);
            viewblad.ShowDialog();
        }
    }
}
