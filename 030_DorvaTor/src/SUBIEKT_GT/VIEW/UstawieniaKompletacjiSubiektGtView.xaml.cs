/*
 * Window for the order-picking settings that builds its own view model from the injected services
 * and the list of product features. It adds one event handler, which shows a warning when a
 * checkbox is ticked.
 */
using System.Collections.Generic;
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaKompletacjiSubiektGtView.xaml
    /// </summary>
    public partial class UstawieniaKompletacjiSubiektGtView : DXWindow
    {
        public UstawieniaKompletacjiSubiektGtView(IBazaUstawien bazaUstawien, IDefinicjePolWlasnychSubiektGt subiekt, List<string> cechyTowarow, IWindowService windowService, IMessageBoxService messageService, IFlagiSubiektGt pobieranieFlag)
        {
            InitializeComponent();
            DataContext = new UstawieniaKompletacjiSubiektGtViewModel(bazaUstawien, subiekt, cechyTowarow, windowService, messageService, pobieranieFlag);
        }

        /// <summary>
        /// Runs on every tick of the checkbox, not once per window, so the warning reappears each
        /// time. It only informs the user: the checkbox stays ticked and nothing is undone.
        /// </summary>
        private void CheckEdit_OnChecked(object sender, RoutedEventArgs e)
        {
            DXMessageBox.Show("UWAGA!\r\nNajbezpieczniejszym sposobem na dodawanie wartości jest użycie Sfery GT dla Subiekt GT.\r\nDodawanie (INSERT) nowych rekordów do bazy danych bez pośrednictwa Subiekt GT może skuktować niepożądanym zachowaniem.\r\nZostaw włączoną tą opcję jeżeli wiesz jakie mogą być tego skutki", "Zapis nr listu",
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
    }
}
