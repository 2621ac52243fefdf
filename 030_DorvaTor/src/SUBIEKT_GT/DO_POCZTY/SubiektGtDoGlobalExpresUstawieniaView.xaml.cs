/*
 * Code-behind for the DevExpress settings window. It only loads the content defined in its XAML.
 */
using System.Windows;
using DevExpress.Xpf.Core;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// Interaction logic for SubiektGtDoGlobalExpresUstawieniaView.xaml
    /// </summary>
    public partial class SubiektGtDoGlobalExpresUstawieniaView : DXWindow
    {
        public SubiektGtDoGlobalExpresUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
