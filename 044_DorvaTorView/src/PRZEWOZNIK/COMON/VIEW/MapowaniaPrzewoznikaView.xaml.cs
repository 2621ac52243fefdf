/*
 * Code-behind for a WPF view whose constructor only loads the layout defined in its markup through
 * InitializeComponent.
 */
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BASE;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy MapowaniaPrzewoznikaView.xaml
    /// </summary>
    public partial class MapowaniaPrzewoznikaView
    {
        public MapowaniaPrzewoznikaView()
        {
            InitializeComponent();
        }
    }
}
