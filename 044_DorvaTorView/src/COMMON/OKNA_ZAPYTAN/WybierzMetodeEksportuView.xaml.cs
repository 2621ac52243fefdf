namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// Okno wyboru jednej metody eksportu; wybór zostaje w WybranaMetodaEksportu modelu widoku.
    /// </summary>
    public partial class WybierzMetodeEksportuView
    {
        public WybierzMetodeEksportuView(WybierzMetodeEksportuViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
