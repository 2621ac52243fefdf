namespace DorvaTor.SELLO.DO_PACZKOMAT
{
    /// <summary>
    /// The window of the Sello to InPost lockers settings; works through the view model it gets,
    /// which is its DataContext.
    /// </summary>
    public partial class UstawieniaPaczkomatyView : DevExpress.Xpf.Core.DXWindow
    {
        public UstawieniaPaczkomatyView(UstawieniaPaczkomatyViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
