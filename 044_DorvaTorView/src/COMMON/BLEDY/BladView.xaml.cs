/*
 * Code-behind of the error window: it takes a BladVievModel as its DataContext and handles two
 * hyperlinks, one starting an error-report e-mail and one opening the updates page through the
 * system's default handler.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.View.COMMON.BLEDY
{
    /// <summary>
    /// Interaction logic for BladView.xaml
    /// </summary>
    public partial class BladViev
    {
        public BladViev(BladVievModel vm)
        {
            InitializeComponent();
            DataContext = vm;
        }

        private void OnNavigate(object sender, RequestNavigateEventArgs e)
        {
            DaneAplikacji dana = new DaneAplikacji(System.Reflection.Assembly.GetEntryAssembly());
            // The subject carries the entry assembly's name and version; for example, name X and
            // version 2.1 give Blad:Xv2.1.
            string mailTo = $"Blad:{dana.Nazwa}v{dana.Wersja}";
            // Percent-encoded CR LF, which acts as a line break inside a mailto body.
            string nowaLinia = "%0d%0A";
            string mailBody = $"Co próbujesz zrobić:{nowaLinia}" +
                              $"Czy komunikat pojawia się czasami czy za każdym razem:{nowaLinia}" +
                              $"Tutaj wklej skopiowany komunikat:{nowaLinia}{nowaLinia}";

            Process.Start($"mailto:{"office@producent.example"}?subject={mailTo}&body={mailBody}");
            // Marks the navigation handled so the Hyperlink does not also navigate on its own.
            e.Handled = true;
        }

        private void OnNavigateAktualizacje(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("https://producent.example/aktualizacje/");
            e.Handled = true;
        }
    }
}
