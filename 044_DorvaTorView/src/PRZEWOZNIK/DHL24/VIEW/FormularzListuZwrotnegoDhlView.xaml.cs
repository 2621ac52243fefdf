/*
 * Code-behind for the DHL return shipment form; it only loads the XAML layout.
 */
using System.Windows.Controls;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;
using DevExpress.Xpf.Grid;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEW
{
	/// <summary>
	/// Interaction logic for FormularzListuZwrotnegoDhlView.xaml
	/// </summary>
	public partial class FormularzListuZwrotnegoDhlView : UserControl
	{
		public FormularzListuZwrotnegoDhlView()
		{
			InitializeComponent();
		}
	}
}
