using DorvaTor.View.ADMINISTRACJA.VIEWMODEL;

namespace DorvaTor.View.ADMINISTRACJA.VIEW
{
    /// <summary>
    /// Okno wyboru programu, którym drukowane są pliki PDF.
    /// </summary>
    public partial class DaneProgramuWydrukuView
    {
        public DaneProgramuWydrukuView(DaneProgramuWydrukuViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
