/*
 * Code-behind of the TBA shipment form window; it loads the XAML and binds the view model, which
 * TbaService reads after ShowDialog to learn whether the list was skipped.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEW
{
    public partial class FormularzListuTbaView : DXWindow
    {
        #region Konstruktor

        public FormularzListuTbaView(FormularzListuTbaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
        #endregion
    }


}
