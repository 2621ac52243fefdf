/*
 * Code-behind for a settings window that shows the given view model's data through its bindings.
 * The handler shows a warning that inserting database records without Subiekt GT's Sfera layer may
 * cause unwanted behaviour.
 */
using System.Windows;
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class UstawieniaPoEksporcieSubiektGtView : DXWindow
    {
        public UstawieniaPoEksporcieSubiektGtView(UstawieniaPoEksporcieSubiektGtViewModel vm)
        {
            InitializeComponent();
            // Set after InitializeComponent so the bindings declared in the XAML resolve against
            // this view model.
            DataContext = vm;
        }

        private void CheckEdit_OnChecked(object sender, RoutedEventArgs e)
        {
            DXMessageBox.Show(
                "UWAGA!\r\nNajbezpieczniejszym sposobem na dodawanie wartości jest użycie Sfery GT dla Subiekt GT.\r\nDodawanie (INSERT) nowych rekordów do bazy danych bez pośrednictwa Subiekt GT może skuktować niepożądanym zachowaniem.\r\nZostaw włączoną tą opcję jeżeli wiesz jakie mogą być tego skutki",
                "Zapis nr listu", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
    }
}
