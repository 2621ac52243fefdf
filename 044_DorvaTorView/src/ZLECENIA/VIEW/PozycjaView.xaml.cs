using DorvaTor.View.ZLECENIA.VIEWMODEL;

namespace DorvaTor.View.ZLECENIA.VIEW
{
    /// <summary>
    /// Interaction logic for PozycjaView.xaml
    /// </summary>
    public partial class PozycjaView
    {
        /// <summary>
        /// Konstruktor okna danych pozycji zlecenia
        /// </summary>
        /// <param name="vm">View model pozycji</param>
        public PozycjaView(PozycjaViewModel vm)
        {
            // Create the XAML elements before setting DataContext, so the bindings resolve against
            // this view model.
            this.InitializeComponent();
            // The ReadOnlyTemplate style reads CzyPodglad through the window's DataContext, so
            // this view model also decides which fields are editable.
            this.DataContext = vm;
        }
    }
}
