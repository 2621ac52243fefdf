/*
 * Hosts the print-action settings editor and binds it to the supplied view model as its
 * DataContext.
 */
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class UstawieniaAkcjiWydrukuSubiektNexoView : UserControl
    {
        public UstawieniaAkcjiWydrukuSubiektNexoView(UstawieniaAkcjiWydrukuSubiektNexoViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
