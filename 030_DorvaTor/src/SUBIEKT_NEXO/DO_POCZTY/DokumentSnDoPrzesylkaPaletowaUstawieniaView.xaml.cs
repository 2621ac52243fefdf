/*
 * Code-behind whose constructor only calls InitializeComponent, which builds the control's
 * elements from its XAML markup; it adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// Logika interakcji dla klasy DokumentSnDoPrzesylkaPaletowaUstawieniaView.xaml
    /// </summary>
    public partial class DokumentSnDoPrzesylkaPaletowaUstawieniaView : UserControl
    {
        public DokumentSnDoPrzesylkaPaletowaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
