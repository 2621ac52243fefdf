/*
 * Maintains scoring ranges for completion deadlines, each mapping a DniOd–DniDo day range to
 * points, shown sorted from the highest points down. A new range comes from three input properties
 * and is added only when neither of its ends falls inside an existing range. A selected range can
 * be removed. The setters re-announce the command properties so bound buttons pick up new commands
 * and re-check whether they can run.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.MAGAZYN
{
    public class PunktacjaTerminuRealizacjiViewModel: UstawieniaViewModelBase
    {
        private IMessageBoxService _messageBox;

        public PunktacjaTerminuRealizacjiViewModel(IMessageBoxService messageBox, List<PunktacjaTerminuRealizacji> punktacja)
        {
            _messageBox = messageBox;
            // Because of ToList, adds and removes here change this collection and not the caller's
            // list.
            WyswietlonePunktacje = punktacja.OrderByDescending(x=>x.Punkty).ToList().ToObservableCollection() ;
        }

        private ObservableCollection<PunktacjaTerminuRealizacji> _WyswietlonePunktacje;
        public ObservableCollection<PunktacjaTerminuRealizacji> WyswietlonePunktacje
        {
            get => _WyswietlonePunktacje;
            // Comparison is by reference: assigning a new collection, as the add command does,
            // always notifies, while changes inside the same collection do not pass through here.
            set
            {
                if (Equals(_WyswietlonePunktacje, value)) return;
                _WyswietlonePunktacje = value;

                OnPropertyChanged(() => DodajPunktacje);
                OnPropertyChanged(() => UsunWybranyZakres);
                OnPropertyChanged(() => WyswietlonePunktacje);
            }
        }

        private PunktacjaTerminuRealizacji _WybranaPunktacja;
        public PunktacjaTerminuRealizacji WybranaPunktacja
        {
            get => _WybranaPunktacja;
            set
            {
                if (Equals(_WybranaPunktacja, value)) return;
                _WybranaPunktacja = value;

                OnPropertyChanged(() => UsunWybranyZakres);
                OnPropertyChanged(() => WybranaPunktacja);
            }
        }

        private int _WprowadzoneDniOd;
        public int WprowadzoneDniOd
        {
            get => _WprowadzoneDniOd;
            set
            {
                if (_WprowadzoneDniOd == value) return;
                _WprowadzoneDniOd = value;

                OnPropertyChanged(() => DodajPunktacje);
                OnPropertyChanged(() => WprowadzoneDniOd);
            }
        }

        private int _WprowadzoneDniDo;
        public int WprowadzoneDniDo
        {
            get => _WprowadzoneDniDo;
            set
            {
                if (_WprowadzoneDniDo == value) return;
                _WprowadzoneDniDo = value;

                OnPropertyChanged(() => DodajPunktacje);
                OnPropertyChanged(() => WprowadzoneDniDo);
            }
        }

        private int _WprowadzonePunkty;
        public int WprowadzonePunkty
        {
            get => _WprowadzonePunkty;
            set
            {
                if (_WprowadzonePunkty == value) return;
                _WprowadzonePunkty = value;

                OnPropertyChanged(() => DodajPunktacje);
                OnPropertyChanged(() => WprowadzonePunkty);
            }
        }

        #region DodajPunktacje

        public ICommand DodajPunktacje
        {
            get { return new RelayCommand(DodajPunktacjeExecute, CanDodajPunktacjeExecute); }
        }

        public bool CanDodajPunktacjeExecute()
        {
            // Only zero points blocks adding; the day range itself is checked when the command
            // runs.
            return WprowadzonePunkty != 0;
        }

        public void DodajPunktacjeExecute()
        {
            // The start check also catches a new range that fully encloses an existing one
            // (3-20 around 5-10).
            var czyPelnyZakresOd = WyswietlonePunktacje.Where(x =>
                 (WprowadzoneDniOd >= x.DniOd && WprowadzoneDniOd <= x.DniDo) ||
                 (WprowadzoneDniOd < x.DniOd && WprowadzoneDniDo > x.DniDo)).ToList();

            // Both ends are inclusive. Against an existing 5-10, a new 8-15 fails on OD because 8
            // lies in 5-10. A new 1-7 passes the OD check but fails here because 7 lies in 5-10. A
            // new 10-15 fails because 10 equals DniDo, and 11-15 is accepted.
            var czyPelnyZakresDo = WyswietlonePunktacje.Where(x =>
                WprowadzoneDniDo >= x.DniOd && WprowadzoneDniDo <= x.DniDo).ToList();

            // The OD check runs first, so a range failing both checks reports only the OD message.
            if (czyPelnyZakresOd.Any())
            {
                _messageBox.Show(string.Format("Istnieje conajmniej jeden zakres zawierający wprowadzony zakres OD ({0})",WprowadzoneDniOd),"Dodawanie zakresu",MessageBoxButton.OK,MessageBoxImage.Hand);
                return;
            }

            if (czyPelnyZakresDo.Any())
            {
                _messageBox.Show(string.Format("Istnieje conajmniej jeden zakres zawierający wprowadzony zakres DO ({0})", WprowadzoneDniDo), "Dodawanie zakresu", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The range is added unsorted first. The re-sort below builds a new collection and
            // assigns it through the setter, which raises the notifications for the list and for
            // both commands.
            WyswietlonePunktacje.Add(new PunktacjaTerminuRealizacji() {Punkty = WprowadzonePunkty,DniOd = WprowadzoneDniOd,DniDo = WprowadzoneDniDo});

            WyswietlonePunktacje = WyswietlonePunktacje.OrderByDescending(x => x.Punkty).ToList()
                .ToObservableCollection();
        }

        #endregion //DodajPunktacje

        #region UsunWybranyZakres

        public ICommand UsunWybranyZakres
        {
            get { return new RelayCommand(UsunWybranyZakresExecute, CanUsunWybranyZakresExecute); }
        }

        public bool CanUsunWybranyZakresExecute()
        {
            return WybranaPunktacja != null;
        }

        public void UsunWybranyZakresExecute()
        {
            // WybranaPunktacja itself is not cleared here.
            WyswietlonePunktacje.Remove(WybranaPunktacja);
        }

        #endregion //UsunWybranyZakres

        public override bool PrzedZapisem()
        {
            // Nothing is stored by this method; it only returns true.
            return true;
        }
    }
}
