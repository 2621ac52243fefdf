namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
    /// <summary>
    /// Picker window over the parcel dictionary; Wybierz keeps the selected entry, Anuluj closes
    /// without a choice.
    /// </summary>
    public partial class ListaSlownikaPaczekView
    {
        public ListaSlownikaPaczekView(ListaSlownikaPaczekViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
