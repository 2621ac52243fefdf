using DevExpress.Xpf.Core;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_ONISELL
{
    /// <summary>
    /// The Omnisell export settings window; it reads the saved settings when opened.
    /// </summary>
    public partial class SubiektNexoDoOmnisellUstawieniaView : DXWindow
    {
        public SubiektNexoDoOmnisellUstawieniaView()
        {
            InitializeComponent();
            DataContext = new SubiektNexoDoOmnisellUstawieniaViewModel();
        }
    }

    /// <summary>
    /// Loads the saved settings on construction and writes them back when the window saves.
    /// </summary>
    public class SubiektNexoDoOmnisellUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektNexoDoOmnisellUstawieniaViewModel()
        {
            Ustawienia = SubiektNexoDoOmnisellUstawienia.Odczytaj();
        }

        public SubiektNexoDoOmnisellUstawienia Ustawienia { get; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
