using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEW
{
    /// <summary>
    /// Interaction logic for ZakresyWagDlaGabarytowView.xaml
    /// </summary>
    public partial class ZakresyWagDlaGabarytowView : UserControl
    {
        /// <summary>
        /// The DataContext is the ZakresyWagDlaGabarytowViewModel of the window that shows it (its
        /// data template), so this control needs no data passed in from code.
        /// </summary>
        public ZakresyWagDlaGabarytowView()
        {
            InitializeComponent();
        }
    }
}
