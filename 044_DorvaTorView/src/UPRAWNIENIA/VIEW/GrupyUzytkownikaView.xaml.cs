using DorvaTor.View.UPRAWNIENIA.VIEWMODEL;

namespace DorvaTor.View.UPRAWNIENIA.VIEW
{
    /// <summary>
    /// Okno grup użytkownika: lewa lista to grupy użytkownika, prawa to grupy dostępne.
    /// </summary>
    public partial class GrupyUzytkownikaView
    {
        public GrupyUzytkownikaView(GrupyUzytkownikaViewModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }
    }
}
