using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    /// <summary>
    /// Logika interakcji dla klasy AlternatywneParametryView.xaml
    /// </summary>
    public partial class AlternatywneParametryView : UserControl
    {
        /// <summary>
        /// Code-behind holds no logic; the label for the label save folder is declared in the XAML
        /// and filled elsewhere.
        /// </summary>
        public AlternatywneParametryView()
        {
            InitializeComponent();
        }
    }
}
