namespace DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Logika interakcji dla klasy UstawieniaWydrukuCzechLogisticView.xaml
    /// </summary>
    public partial class UstawieniaWydrukuCzechLogisticView
    {
        public UstawieniaWydrukuCzechLogisticView()
        {
            InitializeComponent();
        }
    }
}
