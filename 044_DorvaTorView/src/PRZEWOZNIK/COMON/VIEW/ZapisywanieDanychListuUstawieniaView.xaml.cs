/*
 * Code-behind for the user control showing the list-data saving settings; it only loads its XAML
 * and sets no DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{

    /// <summary>
    /// Logika interakcji dla klasy ZapisywanieDanychListuUstawieniaView.xaml
    /// </summary>
    public partial class ZapisywanieDanychListuUstawieniaView : UserControl
    {
        public ZapisywanieDanychListuUstawieniaView()
        {
            InitializeComponent();
        }



    }
}
