using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.JAS.VIEW
{
    /// <summary>
    /// Shown by the window service with an UstawieniaWydrukuJasViewModel as its DataContext.
    /// </summary>
    public partial class UstawieniaWydrukuJasView : UserControl
    {
        public UstawieniaWydrukuJasView()
        {
            InitializeComponent();
        }
    }
}
