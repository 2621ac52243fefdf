/*
 * Code-behind for the settings view: it holds no state of its own, and its constructor only calls
 * InitializeComponent, which builds the controls declared in the matching XAML.
 */
using System.Windows.Controls;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
	/// <summary>
	/// Interaction logic for SubiektGtDoValrovia2021UstawieniaView.xaml
	/// </summary>
	public partial class SubiektGtDoValrovia2021UstawieniaView : UserControl
    {
        public SubiektGtDoValrovia2021UstawieniaView()
        {
            InitializeComponent();
        }
    }
}
