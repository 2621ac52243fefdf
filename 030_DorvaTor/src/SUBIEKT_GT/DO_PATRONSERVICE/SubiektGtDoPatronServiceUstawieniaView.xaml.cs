using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Xpf.Core;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SUBIEKT_GT.DO_PATRONSERVICE
{
    /// <summary>
    /// The settings window; its caller opens it bare, so it makes its own
    /// SubiektGtDoPatronServiceUstawieniaViewModel over the saved settings, the parcel kinds and
    /// the services (the settings' fields, Zapisz and Anuluj).
    /// </summary>
    public partial class SubiektGtDoPatronServiceUstawieniaView : DXWindow
    {
        public SubiektGtDoPatronServiceUstawieniaView()
        {
            InitializeComponent();

            var uslugi = SerwisPatron.GetWszystkieUslugi();
            var ustawienia = SubiektGtDoPatronServiceUstawienia.Odczytaj();
            // The saved service is a copy of one of the list's: it is matched by ID so the list
            // shows it chosen.
            if (ustawienia.DomyslnySerwis != null)
                ustawienia.DomyslnySerwis = uslugi.FirstOrDefault(x => x.ID == ustawienia.DomyslnySerwis.ID) ?? ustawienia.DomyslnySerwis;
            DataContext = new SubiektGtDoPatronServiceUstawieniaViewModel()
            {
                Ustawienia = ustawienia,
                RodzajePaczki = EnumExtension.GetObservableCollection<RodzajPaczkiPatron>(),
                DostepneSerwisy = new ObservableCollection<SerwisPatron>(uslugi)
            };
        }
    }
}
