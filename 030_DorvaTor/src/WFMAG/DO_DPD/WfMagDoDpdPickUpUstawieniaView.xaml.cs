namespace DorvaTor.WFMAG.DO_DPD
{
    /// <summary>
    /// The view of WfMagDoDpdPickUpUstawieniaViewModel; the window service shows it through its data template.
    /// </summary>
    public partial class WfMagDoDpdPickUpUstawieniaView : System.Windows.Controls.UserControl
    {
        public WfMagDoDpdPickUpUstawieniaView()
        {
            InitializeComponent();
        }
    }
}
