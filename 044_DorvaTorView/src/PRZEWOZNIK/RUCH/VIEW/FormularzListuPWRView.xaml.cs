/*
 * Code-behind for the PWR list form: it builds the XAML content and binds it to the view model it
 * is given.
 */
using System.Windows;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEW
{
    public partial class FormularzListuPWRView
    {
        public FormularzListuPWRView(FormularzListuPWRViewModel fm)
        {
            InitializeComponent();

            DataContext = fm;
        }
    }
}
