/*
 * Edits a list of point values assigned to flags. The constructor takes the existing entries and
 * the flags the user can choose from. The user picks a flag and types a number of points, and the
 * add and remove commands then change DostepnePunktacje, which is shown sorted from highest to
 * lowest points. Each command property builds a new RelayCommand on every read, so setters raise
 * notifications for the commands that depend on them. Bound controls then fetch a fresh command
 * and re-check whether it can run. PrzedZapisem always returns true.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    [Serializable]
    public class PunktacjaFlagSubiektNexoViewModel : UstawieniaViewModelBase
    {
        private IMessageBoxService _messageService;
        public PunktacjaFlagSubiektNexoViewModel(List<PunktacjaFlagiSubiektNexo> punktacje, List<FlagaSubiektNexo> dostepneFlagi, IMessageBoxService messageService)
        {
            _messageService = messageService;
            // Sorting happens here and again after each add, so the list is shown highest first;
            // for example, points 5, 20, 10 are shown as 20, 10, 5.
            DostepnePunktacje = punktacje.OrderByDescending(x => x.Punkty).ToObservableCollection();
            DostepneFlagi = dostepneFlagi.ToObservableCollection();
        }
        private ObservableCollection<PunktacjaFlagiSubiektNexo> _dostepnePunktacje;
        public ObservableCollection<PunktacjaFlagiSubiektNexo> DostepnePunktacje
        {
            get { return _dostepnePunktacje; }
            set
            {
                // Equals skips notifications when the same collection instance is assigned again.
                if (Equals(_dostepnePunktacje, value)) return;
                _dostepnePunktacje = value;
                // Replacing the collection notifies both commands so bindings take new command
                // objects that work on the new list.
                OnPropertyChanged(() => DodajPunktacje);
                OnPropertyChanged(() => UsunWybranaPunktacje);
                OnPropertyChanged(() => DostepnePunktacje);
            }
        }

        private PunktacjaFlagiSubiektNexo _wybranaPunktacja;
        public PunktacjaFlagiSubiektNexo WybranaPunktacja
        {
            get { return _wybranaPunktacja; }
            set
            {
                if (Equals(_wybranaPunktacja, value)) return;
                _wybranaPunktacja = value;
                OnPropertyChanged(() => UsunWybranaPunktacje);
                OnPropertyChanged(() => WybranaPunktacja);
            }
        }

        private ObservableCollection<FlagaSubiektNexo> _dostepneFlagi;
        public ObservableCollection<FlagaSubiektNexo> DostepneFlagi
        {
            get { return _dostepneFlagi; }
            set
            {
                if (Equals(_dostepneFlagi, value)) return;
                _dostepneFlagi = value;
                OnPropertyChanged(() => DostepneFlagi);
            }
        }

        private FlagaSubiektNexo _wybranaFlaga;
        public FlagaSubiektNexo WybranaFlaga
        {
            get { return _wybranaFlaga; }
            set
            {
                if (Equals(_wybranaFlaga, value)) return;
                _wybranaFlaga = value;
                OnPropertyChanged(() => DodajPunktacje);
                OnPropertyChanged(() => WybranaFlaga);
            }
        }

        private int _wprowadzonaLiczbaPunktow;
        public int WprowadzonaLiczbaPunktow
        {
            get { return _wprowadzonaLiczbaPunktow; }
            set
            {
                if (_wprowadzonaLiczbaPunktow == value) return;
                _wprowadzonaLiczbaPunktow = value;
                OnPropertyChanged(() => DodajPunktacje);
                OnPropertyChanged(() => WprowadzonaLiczbaPunktow);
            }
        }

        /// <summary>
        /// A new command object is created on every read. It is enabled only while a flag is chosen
        /// and the points are above zero, so an entry of 0 or a negative number disables adding.
        /// </summary>
        public ICommand DodajPunktacje => new RelayCommand(DodajPunktacjeExecute, CanDodajPunktacjeExecute);

        public bool CanDodajPunktacjeExecute()
        {
            return WybranaFlaga != null && WprowadzonaLiczbaPunktow > 0;
        }

        public void DodajPunktacjeExecute()
        {
            DostepnePunktacje.Add(new PunktacjaFlagiSubiektNexo()
            {
                Punkty = WprowadzonaLiczbaPunktow,
                Flaga = WybranaFlaga
            });
            // Re-sorting builds a new collection and assigns it through the setter, which replaces
            // the bound list and raises its notifications. OrderByDescending is stable, so a new
            // entry with the same points as existing ones lands after them: adding 10 to 20, 10
            // gives 20, 10, 10, with the new entry last.
            DostepnePunktacje = DostepnePunktacje.OrderByDescending(x => x.Punkty).ToList().ToObservableCollection();
        }

        public ICommand UsunWybranaPunktacje => new RelayCommand(UsunWybranaPunktacjeExecute, CanUsunWybranaPunktacjeExecute);

        public bool CanUsunWybranaPunktacjeExecute()
        {
            return WybranaPunktacja != null;
        }

        public void UsunWybranaPunktacjeExecute()
        {
            // Removes by reference from the current collection; no re-sort is needed because
            // removal keeps the remaining order.
            DostepnePunktacje.Remove(WybranaPunktacja);
        }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
