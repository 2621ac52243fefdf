/*
 * Code-behind for the PostInt print settings view; its constructor only loads the XAML.
 */
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.POST_INT
{
    public partial class UstawieniaWydrukuPostIntView : UserControl
    {
        public UstawieniaWydrukuPostIntView()
        {
            InitializeComponent();
        }
    }
}
