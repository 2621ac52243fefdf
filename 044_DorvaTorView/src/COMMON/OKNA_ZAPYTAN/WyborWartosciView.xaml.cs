namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    /// <summary>
    /// The window over a WyborWartosciViewModel.
    /// </summary>
    public partial class WyborWartosciView
    {
        public WyborWartosciView(WyborWartosciViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
