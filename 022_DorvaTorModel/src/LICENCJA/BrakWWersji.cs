/*
 * Shows a message box saying the feature is unavailable in this product version, with an OK button
 * and a Hand icon.
 */
using DorvaTor.Model.INTERFEJSY;
using System.Windows;

namespace DorvaTor.Model.LICENCJA
{
    public class BrakWWersji
    {
        public static void Info(IMessageBoxService messageService)
        {
            messageService.Show("Funkcja nie jest dostępna w tej wersji produktu", "Wersja", MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }
}
