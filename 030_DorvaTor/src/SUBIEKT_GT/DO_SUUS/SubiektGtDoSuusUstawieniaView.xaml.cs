/*
 * Code-behind for the settings view; its constructor only loads the control's XAML-defined layout.
 */
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_SUUS
{
    public partial class SubiektGtDoSuusUstawieniaView : UserControl
    {
        public SubiektGtDoSuusUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
