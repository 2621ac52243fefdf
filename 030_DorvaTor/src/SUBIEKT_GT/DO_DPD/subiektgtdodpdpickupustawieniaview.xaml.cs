/*
 * Code-behind for a settings view that only loads its markup-defined layout in its constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    /// <summary>
    /// Interaction logic for SubiektGTDoDpdPickUpUstawieniaView.xaml
    /// </summary>
    public partial class SubiektGTDoDpdPickUpUstawieniaView : UserControl
    {
        public SubiektGTDoDpdPickUpUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
