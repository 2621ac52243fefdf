/*
 * Code-behind for the settings UserControl; the constructor only loads its XAML markup.
 */
using System.Windows.Controls;
using System.Xml.Serialization;

namespace DorvaTor.WFMAG.DO_WZA
{
    public partial class WfMagDoWzaUstawieniaView : UserControl
    {
        public WfMagDoWzaUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
