/*
 * Code-behind for a WPF UserControl whose constructor only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_CZECH_LOGISTIC
{
    public partial class SubiektGtDoCzechLogisticUstawieniaView : UserControl
    {
        public SubiektGtDoCzechLogisticUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
