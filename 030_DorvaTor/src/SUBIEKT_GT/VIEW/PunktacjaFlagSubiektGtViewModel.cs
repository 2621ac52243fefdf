/*
 * Edits a list of flag scores, each pairing a flag with a number of points, and keeps that list
 * sorted by points, highest first. The view picks a flag and enters points to add an entry, or
 * selects an existing entry to remove it. Each setter raises change events for the command
 * properties that depend on it. Each read of a command property builds a new RelayCommand, so a
 * bound control fetches a command whose can-execute check sees the current selection and points.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    [Serializable]
    public class PunktacjaFlagSubiektGtViewModel : UstawieniaViewModelBase
    {
        private IMessageBoxService _messageService;
        public PunktacjaFlagSubiektGtViewModel(List<PunktacjaFlagiSubiektGt> punktacje, List<FlagaSubiektGt> dostepneFlagi, IMessageBoxService messageService)
        {
            _messageService = messageService;
            // The list is sorted highest first from the start, so incoming scores of 5, 20 and 10
            // are shown as 20, 10, 5.
            DostepnePunktacje = punktacje.OrderByDescending(x => x.Punkty).ToObservableCollection();
            DostepneFlagi = dostepneFlagi.ToObservableCollection();
        }

        private ObservableCollection<PunktacjaFlagiSubiektGt> _dostepnePunktacje;
        public ObservableCollection<PunktacjaFlagiSubiektGt> DostepnePunktacje
        {
            get => _dostepnePunktacje;
            set
            {
                // Setting the same collection again returns early, which skips the refresh of both
                // commands.
                if (object.Equals(_dostepnePunktacje, value)) return;
                _dostepnePunktacje = value;
                // The add and remove commands act on this collection, so their bindings are
                // refreshed when it is replaced.
                OnPropertyChanged(nameof(DodajPunktacje));
                OnPropertyChanged(nameof(UsunWybranaPunktacje));
                OnPropertyChanged(nameof(DostepnePunktacje));
            }
        }

        private PunktacjaFlagiSubiektGt _wybranaPunktacja;
        public PunktacjaFlagiSubiektGt WybranaPunktacja
        {
            get => _wybranaPunktacja;
            set
            {
                if (object.Equals(_wybranaPunktacja, value)) return;
                _wybranaPunktacja = value;
                OnPropertyChanged(nameof(UsunWybranaPunktacje));
                OnPropertyChanged(nameof(WybranaPunktacja));
            }
        }



        private ObservableCollection<FlagaSubiektGt> _dostepneFlagi;
        public ObservableCollection<FlagaSubiektGt> DostepneFlagi
        {
            get => _dostepneFlagi;
            set
            {
                if (object.Equals(_dostepneFlagi, value)) return;
                _dostepneFlagi = value;
                OnPropertyChanged(nameof(DostepneFlagi));
            }
        }

        private FlagaSubiektGt _wybranaFlaga;
        public FlagaSubiektGt WybranaFlaga
        {
            get => _wybranaFlaga;
            set
            {
                if (object.Equals(_wybranaFlaga, value)) return;
                _wybranaFlaga = value;
                OnPropertyChanged(nameof(DodajPunktacje));
                OnPropertyChanged(nameof(WybranaFlaga));
            }
        }


        private int _wprowadzonaLiczbaPunktow;
        public int WprowadzonaLiczbaPunktow
        {
            get => _wprowadzonaLiczbaPunktow;
            set
            {
                if (_wprowadzonaLiczbaPunktow == value) return;
                _wprowadzonaLiczbaPunktow = value;
                OnPropertyChanged(nameof(DodajPunktacje));
                OnPropertyChanged(nameof(WprowadzonaLiczbaPunktow));
            }
        }


        public ICommand DodajPunktacje => new RelayCommand(DodajPunktacjeExecute, CanDodajPunktacjeExecute);
        /// <summary>
        /// Adding is allowed only with a chosen flag and a positive number of points. Zero or a
        /// negative number disables it, and the same flag may be added more than once.
        /// </summary>
        public bool CanDodajPunktacjeExecute() => WybranaFlaga != null && WprowadzonaLiczbaPunktow > 0;

        public void DodajPunktacjeExecute()
        {
            DostepnePunktacje.Add(new PunktacjaFlagiSubiektGt()
            {
                Punkty = WprowadzonaLiczbaPunktow,
                Flaga = WybranaFlaga
            });
            // The new entry is first appended at the end and then the whole list is re-sorted. For
            // example, 20, 5 plus a new 10 becomes 20, 10, 5. OrderByDescending is stable, so
            // entries with equal points keep their earlier order. The assignment goes through the
            // setter, which raises the change events.
            DostepnePunktacje = DostepnePunktacje.OrderByDescending(x => x.Punkty).ToList().ToObservableCollection();
        }
        public ICommand UsunWybranaPunktacje => new RelayCommand(UsunWybranaPunktacjeExecute, CanUsunWybranaPunktacjeExecute);
        public bool CanUsunWybranaPunktacjeExecute() => WybranaPunktacja != null;
        public void UsunWybranaPunktacjeExecute()
        {
            // Removing an entry does not change the order of the others, so no re-sort is needed
            // here.
            DostepnePunktacje.Remove(WybranaPunktacja);
        }

        public override bool PrzedZapisem()
        {
            // Always returns true.
            return true;
        }
    }
}
