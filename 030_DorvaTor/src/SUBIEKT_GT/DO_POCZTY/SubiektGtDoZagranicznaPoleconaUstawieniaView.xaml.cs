/*
 * Code-behind for a WPF UserControl whose constructor only loads the control's XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;
using DorvaTor.Model.COMON;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
	/// <summary>
	/// Logika interakcji dla klasy SubiektGtDoZagranicznaPoleconaUstawieniaView.xaml
	/// </summary>
	public partial class SubiektGtDoZagranicznaPoleconaUstawieniaView : UserControl
	{
		
		public SubiektGtDoZagranicznaPoleconaUstawieniaView()
		{
			InitializeComponent();
		}
	}
}
