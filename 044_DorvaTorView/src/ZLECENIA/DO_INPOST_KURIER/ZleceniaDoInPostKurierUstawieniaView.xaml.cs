/*
 * Settings window for InPost courier orders: its constructor binds a fresh view model that reads
 * the stored settings and the list of courier services. The view model links the saved default
 * service to the matching entry of that list. It exposes both through change-notifying properties
 * and writes the settings back in PrzedZapisem.
 */
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_INPOST_KURIER;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.ZLECENIA.DO_INPOST_KURIER
{
    public partial class ZlecenieDoInPostKurierUstawieniaView : DevExpress.Xpf.Core.DXWindow
    {
        public ZlecenieDoInPostKurierUstawieniaView()
        {
            InitializeComponent();
            // Each window builds its own view model, so the settings are read from storage anew
            // every time the window is created.
            DataContext = new ZlecenieDoInPostKurierUstawieniaViewModel();
        }
    }

    [System.Serializable]
    public class ZlecenieDoInPostKurierUstawieniaViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<SerwisInPost> _dostepneSerwisy;
        private ZlecenieDoInPostKurierUstawienia _ustawienia;

        public ZlecenieDoInPostKurierUstawieniaViewModel()
        {
            Ustawienia = ZlecenieDoInPostKurierUstawienia.Odczytaj();
            DostepneSerwisy = new ObservableCollection<SerwisInPost>(SerwisInPost.GetUslugiKurierskie());
            // The saved service is read as a copy; the listed one with its ID stands in for it, so
            // the list shows it chosen.
            Ustawienia.DomyslnySerwis = DostepneSerwisy.FirstOrDefault(x => x.ID == Ustawienia.DomyslnySerwis?.ID) ?? Ustawienia.DomyslnySerwis;
        }

        public ObservableCollection<SerwisInPost> DostepneSerwisy
        {
            get => _dostepneSerwisy;
            set
            {
                // Assigning the same or an equal collection raises no notification.
                if (Equals(_dostepneSerwisy, value))
                {
                    return;
                }

                _dostepneSerwisy = value;
                OnPropertyChanged(BINDABLE.DostepneSerwisy);
            }
        }

        public ZlecenieDoInPostKurierUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged(BINDABLE.Ustawienia);
            }
        }

        /// <summary>
        /// Saves the bound settings as they stand and returns true without checking any value
        /// first.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
