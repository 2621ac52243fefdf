/*
 * Dialog for the Omnisell letter form, bound to the view model it is given; callers read that view
 * model after ShowDialog returns to learn whether the letter was skipped and how it was edited.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEW
{
    /// <summary>
    /// Logika interakcji dla klasy FormularzListuOmnisellView.xaml
    /// </summary>
    public partial class FormularzListuOmnisellView : DXWindow
    {
        public FormularzListuOmnisellView(FormularzListuOmnisellViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
