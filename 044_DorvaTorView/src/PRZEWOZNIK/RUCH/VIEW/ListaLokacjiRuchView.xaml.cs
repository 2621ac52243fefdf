/*
 * Code-behind for the location picker: it builds the XAML content and binds it to the view model
 * the caller supplies.
 */
using System.Windows;
using System.Windows.Controls;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.RUCH.VIEW
{
    public partial class ListaLokacjiRuchView
    {
        public ListaLokacjiRuchView(ListaLokacjiRuchViewModel vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }
    }
}
