/*
 * Code-behind for the PWR print settings view; it only builds its XAML content.
 */
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEW
{
    public partial class UstawieniaWydrukuPWRView
    {
        public UstawieniaWydrukuPWRView()
        {
            InitializeComponent();
        }
    }
}
