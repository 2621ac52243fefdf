namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEW
{
    /// <summary>
    /// Interaction logic for UstawieniaWydrukuSchenkerView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuSchenkerView
    {
        /// <summary>
        /// Print settings panel; holds no logic of its own.
        /// </summary>
        public UstawieniaWydrukuSchenkerView()
        {
            InitializeComponent();
        }
    }
}
