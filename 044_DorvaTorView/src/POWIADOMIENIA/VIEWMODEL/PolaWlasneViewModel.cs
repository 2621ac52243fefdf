/*
 * View model for the list of custom fields attached to notifications, and for picking which export
 * methods each field applies to. Fields are added, removed and selected in the displayed
 * collection. After a field is selected, the WybranoPole command copies that field's TylkoDlaMetod
 * list into WybraneMetodyEksportu by matching it against the available methods. The
 * WybranoMetodyEksportu command writes the chosen methods back into the field. Before saving, all
 * field names must be distinct.
 */
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.POWIADOMIENIA.VIEWMODEL
{
    public class PolaWlasneViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<PoleWlasnePowiadomieniaDoListu> _wyswietlonePola;
        private PoleWlasnePowiadomieniaDoListu _wybranePole;
        private ObservableCollection<MetodaEksportu> _dostepneMetodyEkposrtu;
        private ObservableCollection<MetodaEksportu> _wybraneMetodyEksportu;



        public PolaWlasneViewModel()
        {
            Inicjalizacja();
        }


        /// <summary>
        /// Inicjalizacja runs first so that WybraneMetodyEksportu, which this constructor does not
        /// set, is an empty collection rather than null when CanWybranoMetodyEksportuExecute calls
        /// Any on it.
        /// </summary>
        public PolaWlasneViewModel(List<PoleWlasnePowiadomieniaDoListu> pola, List<MetodaEksportu> dostepneMetodyEkposrtu)
        {
            Inicjalizacja();
            WyswietlonePola = pola.ToObservableCollection();
            DostepneMetodyEksportu = dostepneMetodyEkposrtu.ToObservableCollection();
        }


        private void Inicjalizacja()
        {
            WyswietlonePola = new ObservableCollection<PoleWlasnePowiadomieniaDoListu>();
            DostepneMetodyEksportu = new ObservableCollection<MetodaEksportu>();
            WybraneMetodyEksportu = new ObservableCollection<MetodaEksportu>();
        }


        public ObservableCollection<PoleWlasnePowiadomieniaDoListu> WyswietlonePola { get => _wyswietlonePola; set { if (Equals(_wyswietlonePola, value)) return; _wyswietlonePola = value; OnPropertyChanged(Properties.DodajPole, Properties.UsunPole, Properties.WyswietlonePola); } }
        /// <summary>
        /// Changing the selection does not load its export methods by itself. It only announces the
        /// dependent properties and commands, and the loading happens when WybranoPole is executed.
        /// </summary>
        public PoleWlasnePowiadomieniaDoListu WybranePole { get => _wybranePole; set { if (Equals(_wybranePole, value)) return; _wybranePole = value; OnPropertyChanged(Properties.CzyWybranoPoleWlasne, Properties.UsunPole, Properties.WybranoPole, Properties.WybranoMetodyEksportu, Properties.WybranePole); } }
        public override bool PrzedZapisem()
        {
            // Names are compared with ordinary, case-sensitive string equality. For example, "A",
            // "B", "A" gives 2 distinct names against 3 fields and throws, "a" and "A" count as
            // different, and two null names count as one.
            int iloscUnikalnychNazw = WyswietlonePola.Select(x => x.Nazwa).Distinct().ToList().Count;

            if (iloscUnikalnychNazw == WyswietlonePola.Count)
            {
                return true;
            }
            else
            {
                throw new KomunikatException("Na liście znajdują się pola z nieunikanlną nazwą");
            }
        }




        public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu { get => _dostepneMetodyEkposrtu; set { if (Equals(_dostepneMetodyEkposrtu, value)) return; _dostepneMetodyEkposrtu = value; OnPropertyChanged(Properties.WybranoPole, Properties.DostepneMetodyEksportu); } }
        public ObservableCollection<MetodaEksportu> WybraneMetodyEksportu { get => _wybraneMetodyEksportu; set { if (Equals(_wybraneMetodyEksportu, value)) return; _wybraneMetodyEksportu = value; OnPropertyChanged(Properties.WybranoMetodyEksportu, Properties.WybraneMetodyEksportu); } }

        public bool CzyWybranoPoleWlasne => WybranePole != null;
        // polaczone z wybranym w guizcie poleWlasne
        private void WyswietlZaznczoneMetodyEksportu(List<MetodaEksportuEnum> metody)
        {
            WybraneMetodyEksportu = new ObservableCollection<MetodaEksportu>();
            if (metody.Any() && DostepneMetodyEksportu.Any())
            {
                List<MetodaEksportu> metodyZaznaczone = new List<MetodaEksportu>();
                foreach (MetodaEksportuEnum metoda in metody)
                {
                    foreach (var item in DostepneMetodyEksportu)
                    {
                        if (item.Metoda == metoda)
                        {
                            metodyZaznaczone.Add(item);
                        }
                    }
                }
                WybraneMetodyEksportu = new ObservableCollection<MetodaEksportu>(metodyZaznaczone);
            }
        }

        // wywoływane gdy zaznaczono parametry w WybraneMetodyEksportu
        private void ZapiszZaznczoneMetodyEksportu(ObservableCollection<MetodaEksportu> wybraneMetody)
        {
            // Replaces the field's whole method list with the enums of the given items, so
            // unchecked methods are dropped rather than kept from before.
            WybranePole.TylkoDlaMetod = wybraneMetody.Select(x => x.Metoda).ToList();
        }


        public ICommand DodajPole => new RelayCommand(DodajPoleExecute, CanDodajPoleExecute);
        public bool CanDodajPoleExecute()
        {
            return true;
        }
        /// <summary>
        /// Each new field gets the same name, so adding a second one before renaming the first
        /// makes PrzedZapisem throw.
        /// </summary>
        public void DodajPoleExecute()
        {
            PoleWlasnePowiadomieniaDoListu pole = new PoleWlasnePowiadomieniaDoListu();
            pole.Nazwa = "NOWE";
            WyswietlonePola.Add(pole);
        }


        public ICommand UsunPole => new RelayCommand(UsunPoleExecute, CanUsunPoleExecute);
        public bool CanUsunPoleExecute()
        {
            return WybranePole != null;
        }
        /// <summary>
        /// Removal happens only after the user confirms with Yes. The else branch is reached only
        /// if this runs while nothing is selected.
        /// </summary>
        public void UsunPoleExecute()
        {
            if (WybranePole != null)
            {
                if (DevExpress.Xpf.Core.DXMessageBox.Show($"Usunięcie pola nie spowoduje usunięci{Environment.NewLine}Czy na pewno chcesz usunąć pole?", $"Usuwanie pola", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    WyswietlonePola.Remove(WybranePole);
                }
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show($"Wybierz pole do usunięcia", $"Usuwanie pola", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }


        public ICommand WybranoPole => new RelayCommand(WybranoPoleExecute, CanWybranoPoleExecute);
        public bool CanWybranoPoleExecute()
        {
            return WybranePole != null;
        }
        public void WybranoPoleExecute()
        {
            if (WybranePole != null)
            {
                WyswietlZaznczoneMetodyEksportu(WybranePole.TylkoDlaMetod);
            }
        }


        public ICommand WybranoMetodyEksportu => new RelayCommand(WybranoMetodyEksportuExecute, CanWybranoMetodyEksportuExecute);
        public bool CanWybranoMetodyEksportuExecute()
        {
            // With no method checked the command stays disabled, so this path can never save an
            // empty method list to a field.
            return WybraneMetodyEksportu.Any();
        }
        public void WybranoMetodyEksportuExecute()
        {
            ZapiszZaznczoneMetodyEksportu(WybraneMetodyEksportu);
        }


        public ICommand PokazZastepniki => new RelayCommand(PokazZastepnikiExecute, () => true);
        /// <summary>
        /// Only placeholders whose DlaAkcji includes PrzygotowanieManifestu are listed in the
        /// dialog.
        /// </summary>
        public void PokazZastepnikiExecute()
        {
            ZastepnikiDialog.Pokaz(ZastepnikiWszysktie.GetZastepniki().Where(x => x.DlaAkcji.Contains(AkcjaWywolaniaPowiadomienia.PrzygotowanieManifestu)).ToList());
        }
    }
}
