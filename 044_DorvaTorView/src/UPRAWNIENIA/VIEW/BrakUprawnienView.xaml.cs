/*
 * Code-behind for the authorization view; after loading XAML it focuses TxtKodUzytkownika so a
 * code can be typed straight away.
 */
namespace DorvaTor.View.UPRAWNIENIA.VIEW
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for BrakUprawnienView.xaml
    /// </summary>
    public partial class BrakUprawnienView : UserControl
    {
        public BrakUprawnienView()
        {
            InitializeComponent();
            TxtKodUzytkownika.Focus();
        }
    }
}
