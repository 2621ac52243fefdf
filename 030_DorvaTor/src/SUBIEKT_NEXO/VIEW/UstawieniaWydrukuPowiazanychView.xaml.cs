using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// View of UstawieniaWydrukuPowiazanychViewModel, shown by the window service through the template in
    /// SzablonyWidokowSubiektNexo.xaml; the view model comes as the DataContext.
    /// </summary>
    public partial class UstawieniaWydrukuPowiazanychView : UserControl
    {
        public UstawieniaWydrukuPowiazanychView()
        {
            InitializeComponent();
        }
    }
}
