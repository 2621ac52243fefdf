using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO {
  /// <summary>
  /// Logika interakcji dla klasy SubiektNexoDoAllegroValrovia24UstawieniaView.xaml
  /// </summary>
  public partial class SubiektNexoDoAllegroValrovia24UstawieniaView : UserControl {
    public SubiektNexoDoAllegroValrovia24UstawieniaView() {
      // Loads the XAML layout; named controls stay null until this runs.
      InitializeComponent();
    }
  }
}
