using DorvaTor.View.UPRAWNIENIA.VIEWMODEL;

namespace DorvaTor.View.UPRAWNIENIA.VIEW
{
    /// <summary>
    /// Okno funkcji przypisanych do grupy: lewa lista to funkcje grupy, prawa to funkcje dostępne.
    /// </summary>
    public partial class GrupaView
    {
        public GrupaView(GrupaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
