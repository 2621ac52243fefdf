/*
 * Wraps the XAML layout for one action's editor: the constructor builds the controls, then sets
 * the given view model as data context for their bindings.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaAkcjiWydrukuDokumentuSubiektGtView.xaml
    /// </summary>
    public partial class UstawieniaAkcjiWydrukuDokumentuSubiektGtView : UserControl
    {
        public UstawieniaAkcjiWydrukuDokumentuSubiektGtView(UstawieniaAkcjiWydrukuDokumentuSubiektGtViewModel vm)
        {
            InitializeComponent();
            this.DataContext = vm;
        }
    }
}
