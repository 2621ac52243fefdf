/*
 * Code-behind of the mini-package settings view; the constructor only builds the XAML-defined
 * content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// Interaction logic for PaczkaDoPaczkaMiniUstawieniaView.xaml
    /// </summary>
    public partial class PaczkaDoPaczkaMiniUstawieniaView : UserControl
    {
        public PaczkaDoPaczkaMiniUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
