namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Logika interakcji dla klasy SposobyDostawyCzechLogisticView.xaml
    /// </summary>
    public partial class SposobyDostawyCzechLogisticView
    {
        /// <summary>
        /// Builds the view for the delivery methods dictionary from its XAML.
        /// </summary>
        public SposobyDostawyCzechLogisticView()
        {
            InitializeComponent();
        }
    }
}
