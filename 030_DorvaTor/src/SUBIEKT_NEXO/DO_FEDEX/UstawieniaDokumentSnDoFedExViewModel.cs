/*
 * Supplies the settings screen for exporting Subiekt nexo documents to FedEx. The constructor
 * loads the stored settings and fills the lists that the view's choice controls bind to. The view
 * edits the settings object in place, and PrzedZapisem writes it back. The package-count command
 * hands the current count to the base class helper and stores what comes back.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using System.Windows.Input;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_FEDEX
{
    public class UstawieniaDokumentSnDoFedExViewModel : UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        private UstawieniaDokumentSnDoFedEx ustawienia;
        private ObservableCollection<string> rodzajePaczek;
        private ObservableCollection<string> listaFormPlatnosci;
        private ObservableCollection<string> dostepneRodzajePowiadomien;

        public UstawieniaDokumentSnDoFedExViewModel(IWindowService windowService, IMessageBoxService messageService,
                ISubiektNexoDefinicjePolWlasnych polaWlasne)
            : base(windowService, messageService, polaWlasne)
        {
            // Settings are read once, at construction. Every later edit changes this same object
            // until PrzedZapisem saves it.
            Ustawienia = UstawieniaDokumentSnDoFedEx.Odczytaj();
            RodzajePaczek = new ObservableCollection<string>();
            // The list holds the enum member names as text, in the order Koperta, Paczka, Paleta.
            // A value picked from it therefore matches RodzajPaczki.ToString().
            RodzajePaczek.Add(RodzajPaczki.Koperta.ToString());
            RodzajePaczek.Add(RodzajPaczki.Paczka.ToString());
            RodzajePaczek.Add(RodzajPaczki.Paleta.ToString());
            // Each notification type shows its description, or its raw value when it has none.
            DostepneRodzajePowiadomien =
                EnumExtension.GetList<RodzajPowiadomieniaFedEx>().Select(x => x.GetOpisAlboWartosc()).ToObservableCollection();
        }

        public UstawieniaDokumentSnDoFedEx Ustawienia
        {
            get => this.ustawienia;
            set
            {
                // Setting the same instance again raises no change events.
                if (Equals(this.ustawienia, value))
                {
                    return;
                }

                this.ustawienia = value;
                // A new settings object also refreshes the package-count command binding, so the
                // view picks up a command that works on the new object.
                OnPropertyChanged(nameof(UstawieniaLiczbapaczek));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<string> RodzajePaczek
        {
            get => this.rodzajePaczek;
            set
            {
                if (Equals(this.rodzajePaczek, value))
                {
                    return;
                }

                this.rodzajePaczek = value;
                OnPropertyChanged(nameof(RodzajePaczek));
            }
        }

        public ObservableCollection<string> ListaFormPlatnosci
        {
            get => this.listaFormPlatnosci;
            set
            {
                if (Equals(this.listaFormPlatnosci, value))
                {
                    return;
                }

                this.listaFormPlatnosci = value;
                OnPropertyChanged(nameof(ListaFormPlatnosci));
            }
        }

        public ObservableCollection<string> DostepneRodzajePowiadomien
        {
            get => this.dostepneRodzajePowiadomien;
            set
            {
                if (Equals(this.dostepneRodzajePowiadomien, value))
                {
                    return;
                }

                this.dostepneRodzajePowiadomien = value;
                OnPropertyChanged(nameof(DostepneRodzajePowiadomien));
            }
        }

        /// <summary>
        /// A new RelayCommand is built on every read of this property. It can always run.
        /// </summary>
        public ICommand UstawieniaLiczbapaczek => new RelayCommand(
            () =>
            {
                // KonfigurujLiczbePaczek gets the current count, and its result replaces the count
                // on the live settings object.
                Ustawienia.LiczbaPaczek = KonfigurujLiczbePaczek(Ustawienia.LiczbaPaczek);
            },
            () => true
        );

        /// <summary>
        /// Always returns true, so saving is never blocked here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
