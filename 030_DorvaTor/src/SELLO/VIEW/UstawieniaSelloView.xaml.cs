/*
 * Code-behind for a DevExpress window that sets up its XAML controls and binds a new
 * UstawieniaSelloViewModel as data context.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.VIEW
{
	public partial class UstawieniaSelloView : DXWindow
	{
		public UstawieniaSelloView()
		{
			this.InitializeComponent();
			base.DataContext = new UstawieniaSelloViewModel();
		}
	}
}
