/*
 * Main window of the automation tool. It creates MainWindowViewModel from the injected services
 * and uses it as the DataContext. A tray icon takes over when the window is minimized: minimizing
 * hides the window and shows the icon, and double-clicking the icon brings the window back. The
 * layouts of the two grids are restored from two XML file names when the window is built. They are
 * written back, together with the group panel's width kept in UstawieniaWidocznosciAutoTask, only
 * when the save button is clicked.
 */
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Automat.MODEL;
using DorvaTor.Automat.VIEW;
using DorvaTor.Model.Baza;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.HELPERS;

namespace DorvaTor.Automat
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : DXWindow
    {
        private readonly UstawieniaWidocznosciAutoTask _widocznosc;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly Historia _historia;
        private readonly BazaDanychPP _historiaCore;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly MainWindowViewModel _vm;

        private const string LAYOUT_GRUPY = "dgAutoTaskGrupyZadan.xml";
        private const string LAYOUT_LOG = "dgAutoTask_wyniki_operacji.xml";


        public MainWindow(Historia historia,
            BazaDanychPP historiaCore,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            IWindowService windowService,
            IMessageBoxService messageService)
        {
            _historia = historia;
            _historiaCore = historiaCore;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _windowService = windowService;
            _messageService = messageService;
            // This creates the named controls (DgGrupyZadan, DgListaZdarzen, KolumnaGrupZadan)
            // that the rest of the constructor uses, so it has to run before them.
            InitializeComponent();

            _vm = new MainWindowViewModel(_historia, _historiaCore, _windowService, _messageService,
                _bazaUstawienPlikowych);
            DataContext = _vm;

            var ni = new NotifyIcon();
            ni.Text = "Auto Task";
            // Takes the icon from the entry assembly's full file path, so it does not depend on the
            // current directory.
            ni.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Assembly.GetEntryAssembly().Location);
            // Show is needed because minimizing hid the window. Setting Normal then raises
            // StateChanged, which hides the tray icon again.
            ni.DoubleClick += (sender, args) =>
            {
                this.Show();
                this.WindowState = WindowState.Normal;
            };

            // The two checks exclude each other: minimized hides the window and shows the icon,
            // and every other state hides the icon.
            this.StateChanged += (sender, args) =>
            {
                if (this.WindowState == WindowState.Minimized)
                {
                    this.Hide();
                    ni.Visible = true;
                }

                if (this.WindowState != WindowState.Minimized)
                {
                    ni.Visible = false;
                }
            };


            // The file names are the same constants BZapiszLayout_OnClick saves under, so a saved
            // layout is picked up on the next start.
            GridControllHelpers.RestoreLayout(DgGrupyZadan, LAYOUT_GRUPY);
            GridControllHelpers.RestoreLayout(DgListaZdarzen, LAYOUT_LOG);

            // This instance is kept and written back on save, so its other fields are saved
            // unchanged alongside the new width.
            _widocznosc =
                _bazaUstawienPlikowych.ZPliku<UstawieniaWidocznosciAutoTask>(UstawieniaWidocznosciAutoTask.NAZWA_PLIKU);

            // The stored value becomes a fixed width in pixels, for example 300 gives
            // GridLength(300).
            KolumnaGrupZadan.Width = new GridLength(_widocznosc.SzerokoscPanelu);
        }

        private void DgGrupyZadan_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Fills the unbound column of this grid through the shared helper.
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgGrupyZadan, e);
        }

        private void DgListaZdarzen_OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            GridControllHelpers.OdswiezLiczbePorzadkowa(DgListaZdarzen, e);
        }

        /// <summary>
        /// Writes both grid layouts and the panel width.
        /// </summary>
        private void BZapiszLayout_OnClick(object sender, RoutedEventArgs e)
        {
            GridControllHelpers.SaveLayout(DgGrupyZadan, LAYOUT_GRUPY);
            GridControllHelpers.SaveLayout(DgListaZdarzen, LAYOUT_LOG);

            // The cast drops the fraction, so a width of 312.7 is stored as 312.
            _widocznosc.SzerokoscPanelu = (int) KolumnaGrupZadan.Width.Value;
            _bazaUstawienPlikowych.DoPliku(_widocznosc);
        }
    }
}
