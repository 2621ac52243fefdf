namespace DorvaTor.View.ASORTYMENT
{
    /// <summary>
    /// Interaction logic for AsortymentView.xaml
    /// </summary>
    public partial class AsortymentView
    {
        /// <summary>
        /// The caller keeps the view model it passes in, so it can read CzyZapisane after
        /// ShowDialog returns.
        /// </summary>
        public AsortymentView(AsortymentViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
