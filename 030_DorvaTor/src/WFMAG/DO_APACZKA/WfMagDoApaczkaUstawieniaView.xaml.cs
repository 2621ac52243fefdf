/*
 * Code-behind for a WPF UserControl, whose constructor only loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;

namespace DorvaTor.WFMAG.DO_APACZKA
{
	/// <summary>
	/// Logika interakcji dla klasy WfMagDoApaczkaUstawieniaView.xaml
	/// </summary>
	public partial class WfMagDoApaczkaUstawieniaView : UserControl
	{
		public WfMagDoApaczkaUstawieniaView()
		{
			InitializeComponent();
        }
	}
}
