/*
 * Only calls InitializeComponent, so all layout and bindings of this print settings control live
 * in XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuGlsHuView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuGlsHuView : UserControl
    {
        public UstawieniaWydrukuGlsHuView()
        {
            InitializeComponent();
        }
    }
}
