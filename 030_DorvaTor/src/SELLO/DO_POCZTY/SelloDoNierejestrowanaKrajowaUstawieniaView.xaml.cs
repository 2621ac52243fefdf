/*
 * This is the code-behind for a WPF user control whose layout is declared in the matching XAML
 * file.
 */
using System.Windows.Controls;

namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// Logika interakcji dla klasy SelloDoNierejestrowanaKrajowaUstawieniaView.xaml
    /// </summary>
    public partial class SelloDoNierejestrowanaKrajowaUstawieniaView : UserControl
    {
        public SelloDoNierejestrowanaKrajowaUstawieniaView()
        {
            // This call builds the XAML-declared elements and must run first.
            InitializeComponent();
        }
    }
}
