using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_WZA
{
    /// <summary>
    /// Interaction logic for SubiektGtDoWzaView.xaml
    /// </summary>
    public partial class SubiektGtDoWzaView : UserControl
    {
        public SubiektGtDoWzaView()
        {
            // Creates the labels declared in the XAML; until this call they are null.
            InitializeComponent();
        }
    }
}
