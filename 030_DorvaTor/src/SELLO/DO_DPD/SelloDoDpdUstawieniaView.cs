/*
 * WPF window code for the Sello-to-DPD settings, which loads its XAML and binds it to the supplied
 * view model.
 */
using System.Windows;
using DorvaTor.SELLO.DO_LISTU_COMMON;

namespace DorvaTor.SELLO.DO_DPD
{
    /// <summary>
    /// Interaction logic for SelloDoDpdUstawieniaView.xaml
    /// </summary>
    public partial class SelloDoDpdUstawieniaView
    {
        public SelloDoDpdUstawieniaView(SelloDoDpdUstawieniaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
