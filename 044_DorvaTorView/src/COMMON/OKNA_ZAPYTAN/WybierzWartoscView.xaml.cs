namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Okno wyboru jednej wartości tekstowej z listy; wywołujący odczytuje WybranaWartosc, gdy CzyWybrana.
    /// </summary>
    public partial class WybierzWartoscView
    {
        public WybierzWartoscView(WybierzWartoscViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
            // Focus on the list lets the user choose with the keyboard straight away.
            LbListaDoWyboru.Focus();
        }
    }
}
