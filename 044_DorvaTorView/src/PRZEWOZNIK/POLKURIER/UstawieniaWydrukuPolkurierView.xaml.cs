using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Shown by the window service with an UstawieniaWydrukuPolkurierViewModel as its DataContext.
    /// </summary>
    public partial class UstawieniaWydrukuPolkurierView : UserControl
    {
        public UstawieniaWydrukuPolkurierView()
        {
            InitializeComponent();
        }
    }
}
