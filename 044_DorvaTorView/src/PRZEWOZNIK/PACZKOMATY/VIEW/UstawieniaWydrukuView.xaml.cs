using System.Windows;
using System.Windows.Controls;
using DorvaTor.View.FORMULARZ;
using DorvaTor.View.FORMULARZ.HELPERS;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuView
    {
        public UstawieniaWydrukuView()
        {
            InitializeComponent();
        }
    }
}
