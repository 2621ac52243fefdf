/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_POLKURIER
{
    public partial class SubiektGtDoPolkurierUstawieniaView : UserControl
    {
        public SubiektGtDoPolkurierUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
