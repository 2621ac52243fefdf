/*
 * Window that builds its XAML content and then uses the view model passed to its constructor as
 * its DataContext.
 */
using DevExpress.Xpf.Core;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
	/// <summary>
	/// Interaction logic for KonfiguracjaPolWlasnychSubiektGtView.xaml
	/// </summary>
	public partial class KonfiguracjaPolWlasnychSubiektGtView : DXWindow
	{
		public KonfiguracjaPolWlasnychSubiektGtView(KonfiguracjaPolWlasnychSubiektGtViewModel vm)
		{
			InitializeComponent();
			this.DataContext = vm;
		}
	}
}
