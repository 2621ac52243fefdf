/*
 * Backs the carrier field list. It loads the displayed fields from the
 * IZarzadzaniePolamiPrzewoznikow configuration and deletes them through it. It opens a
 * PolePrzewoznikaView dialog to add, duplicate or edit a field. After a dialog save the whole list
 * is reloaded from the configuration, while deletions remove only the entries the configuration
 * confirmed. Metoda, Pole and GuidKonta together identify a field both for deletion and for
 * reselection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Markup;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.ENUMS;

namespace DorvaTor.View.Etykietator.POLA
{
    public class PolaPrzewoznikowViewModel : UstawieniaViewModelBase
    {
        private readonly IZarzadzaniePolamiPrzewoznikow _konfiguracja;
        private readonly IMessageBoxService _messageService;
        /// <summary>
        /// This is only passed on to each PolePrzewoznikaViewModel that a dialog is built with.
        /// </summary>
        private readonly KolumnyTabeliEtykietatora _dostepneKolumny;
        private ObservableCollection<PolePrzewoznikaDoWyswietlenia> _zdefiniowanePola;
        private ObservableCollection<PolePrzewoznikaDoWyswietlenia> _zaznaczonePola;
        private PolePrzewoznikaDoWyswietlenia _wybranePole;

        /// <summary>
        /// Only konfiguracja is null-checked. The fields must be loaded before
        /// SprawdzCzyNaprawicPola, because it scans ZdefiniowanePola, and _messageService must
        /// already be set, because it may ask questions.
        /// </summary>
        public PolaPrzewoznikowViewModel( IZarzadzaniePolamiPrzewoznikow konfiguracja, IMessageBoxService messageService, KolumnyTabeliEtykietatora dostepneKolumny)
        {
            _messageService = messageService;
            _dostepneKolumny = dostepneKolumny;
            _konfiguracja = konfiguracja ?? throw new ArgumentNullException(nameof(konfiguracja));
            ZdefiniowanePola = _konfiguracja.GetPolaDoWyswietlenia().ToObservableCollection();
            ZaznaczonePola = new ObservableCollection<PolePrzewoznikaDoWyswietlenia>();
            SprawdzCzyNaprawicPola();
        }

        private void SprawdzCzyNaprawicPola()
        {
            // This collects the underlying Wartosc objects, since those are what Napraw receives.
            // For example, 3 of 12 fields with Brak give a list of 3, and the question reports 3.
            var polaBezMetody = ZdefiniowanePola.Select(x => x.Wartosc).Where(x => x.Metoda == MetodaEksportuEnum.Brak).ToList();
            if (!polaBezMetody.Any()) return;
            if (_messageService.ShowQuestion($"Niektóre ze zdefiniowanych pól ({polaBezMetody.Count}) nie posiadają przypisanej metody. Czy spróbować przypisać metodę automatycznie?", "Naprawianie") != System.Windows.MessageBoxResult.Yes) return;
            // This runs only after Yes. The list is not reloaded here, and the message that
            // follows appears whatever Napraw did.
            new WyznaczanieMetodDlaPola(_konfiguracja).Napraw(polaBezMetody);
            _messageService.ShowInformation("Zakończono ustawianie metod. Zapisz aby zachować zmiany.","Naprawianie");
        }

        /// <summary>
        /// Each command property returns a new RelayCommand. Raising PropertyChanged for a command
        /// makes bindings fetch a fresh command and query its CanExecute again, so buttons follow
        /// the new list or selection.
        /// </summary>
        public ObservableCollection<PolePrzewoznikaDoWyswietlenia> ZdefiniowanePola { get => _zdefiniowanePola; set { if (Equals(_zdefiniowanePola, value)) return; _zdefiniowanePola = value; OnPropertyChanged(() => ZdefiniowanePola); OnPropertyChanged(() => DodajNowePole); OnPropertyChanged(() => EdytujPole); OnPropertyChanged(() => DodajPodobnePole); OnPropertyChanged(() => UsunWybranePole); OnPropertyChanged(() => UsunZaznaczonePola); } }
        public ObservableCollection<PolePrzewoznikaDoWyswietlenia> ZaznaczonePola { get => _zaznaczonePola; set { if (Equals(_zaznaczonePola, value)) return; _zaznaczonePola = value; OnPropertyChanged(() => ZaznaczonePola); OnPropertyChanged(() => UsunZaznaczonePola); } }
        /// <summary>
        /// A null value, for example from a reselect with no match, disables delete, duplicate and
        /// edit through these notifications.
        /// </summary>
        public PolePrzewoznikaDoWyswietlenia WybranePole { get => _wybranePole; set { if (Equals(_wybranePole, value)) return; _wybranePole = value; OnPropertyChanged(() => WybranePole); OnPropertyChanged(() => UsunWybranePole); OnPropertyChanged(() => DodajPodobnePole); OnPropertyChanged(() => EdytujPole); } }

        public ICommand WyswietlZdefiniowanePola => new RelayCommand(WyswietlZdefiniowanePolaExecute, CanWyswietlZdefiniowanePolaExecute);
        private bool CanWyswietlZdefiniowanePolaExecute() => true;

        private void WyswietlZdefiniowanePolaExecute()
        {
            ZdefiniowanePola = _konfiguracja.GetPolaDoWyswietlenia().ToObservableCollection();
        }

        public ICommand UsunWybranePole => new RelayCommand(UsunWybranePoleExecute, CanUsunWybranePoleExecute);
        private bool CanUsunWybranePoleExecute() => WybranePole!=null;

        private void UsunWybranePoleExecute()
        {
            if(_messageService.Show($"Czy na pewno usunąć pole: {WybranePole.NazwaPola}?", "Usuwanie pola", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) != System.Windows.MessageBoxResult.Yes) return;
            // The entry leaves the list only when UsunPole reports success, so after a failed
            // delete the list still matches the configuration.
            if (_konfiguracja.UsunPole(WybranePole.Wartosc.Metoda, WybranePole.Wartosc.Pole, WybranePole.Wartosc.GuidKonta)) ZdefiniowanePola.Remove(WybranePole);
        }

        /// <summary>
        /// CanExecute already requires a selection. The check inside Execute still covers a call
        /// made while the selection is empty.
        /// </summary>
        public ICommand UsunZaznaczonePola => new RelayCommand(UsunZaznaczonePolaExecute, () => ZaznaczonePola.Any());
        private void UsunZaznaczonePolaExecute()
        {
            if (!ZaznaczonePola.Any())
            {
                _messageService.ShowError("Zaznacz pola które chcesz usunąć.");
                return;
            }
            if (_messageService.ShowQuestion($"Czy na pewno usunąć zaznaczone pola ({ZaznaczonePola.Count()})?") != System.Windows.MessageBoxResult.Yes) return;
            // The loop runs over a copy, so changes to the selection collection during removal
            // cannot break it. Fields whose deletion fails stay listed, and the closing message
            // appears anyway.
            foreach (var pole in ZaznaczonePola.ToList()) if (_konfiguracja.UsunPole(pole.Wartosc.Metoda, pole.Wartosc.Pole, pole.Wartosc.GuidKonta)) ZdefiniowanePola.Remove(pole);
            _messageService.ShowInformation("Zakończono usuwanie.");
        }

        public ICommand DodajNowePole => new RelayCommand(DodajNowePoleExecute, CanDodajNowePoleExecute);
        private bool CanDodajNowePoleExecute() => true;

        private void DodajNowePoleExecute()
        {
            // A null field in Dodanie mode opens an empty dialog. ShowDialog blocks until the
            // dialog closes, and then CzyZapisany decides whether to reload.
            var viewModel = new PolePrzewoznikaViewModel (_konfiguracja, null, TrybOtwarciaOkna.Dodanie, _dostepneKolumny, _messageService);
            var wyswietelniePola = new PolePrzewoznikaView(viewModel);
            wyswietelniePola.ShowDialog();
            if (!viewModel.CzyZapisany) return;
            ZdefiniowanePola = _konfiguracja.GetPolaDoWyswietlenia().ToObservableCollection();
            // The saved field is reselected by its three-part key. If nothing matches, WybranePole
            // becomes null.
            WybranePole = ZdefiniowanePola.FirstOrDefault(x => x.Wartosc.Metoda == viewModel.WyswietlonePole.Metoda && x.Wartosc.Pole == viewModel.WyswietlonePole.Pole && x.Wartosc.GuidKonta==viewModel.WyswietlonePole.GuidKonta);
        }

        public ICommand DodajPodobnePole => new RelayCommand(DodajPodobnePoleExecute, () => WybranePole != null);

        private void DodajPodobnePoleExecute()
        {
            // The dialog receives an XML-serialized clone, so its changes go to a separate object
            // and not to the listed entry.
            var poleDoDuplikowania = SerializacjaXml.KlonujSerializujac(WybranePole.Wartosc);
            var viewModel = new PolePrzewoznikaViewModel(_konfiguracja, poleDoDuplikowania, TrybOtwarciaOkna.Dodanie, _dostepneKolumny, _messageService);
            var wyswietelniePola = new PolePrzewoznikaView(viewModel);
            wyswietelniePola.ShowDialog();
            if (!viewModel.CzyZapisany) return;
            ZdefiniowanePola = _konfiguracja.GetPolaDoWyswietlenia().ToObservableCollection();
            WybranePole = ZdefiniowanePola.FirstOrDefault(x => x.Wartosc.Metoda == viewModel.WyswietlonePole.Metoda && x.Wartosc.Pole == viewModel.WyswietlonePole.Pole && x.Wartosc.GuidKonta==viewModel.WyswietlonePole.GuidKonta);
        }

        public ICommand EdytujPole => new RelayCommand(EdytujPoleExecute, CanEdytujPoleExecute);
        private bool CanEdytujPoleExecute() => WybranePole!=null;
        private void EdytujPoleExecute()
        {
            var poleDoDuplikowania = Serializacja.KlonujSerializujac(WybranePole.Wartosc);
            var viewModel = new PolePrzewoznikaViewModel(_konfiguracja, poleDoDuplikowania, TrybOtwarciaOkna.Edycja, _dostepneKolumny, _messageService);
            var wyswietelniePola = new PolePrzewoznikaView(viewModel);
            wyswietelniePola.ShowDialog();
            // After an edit only the list is reloaded; WybranePole is not restored.
            if (viewModel.CzyZapisany) ZdefiniowanePola = _konfiguracja.GetPolaDoWyswietlenia().ToObservableCollection();
        }

        public override bool PrzedZapisem()
        {
            // Reloading first makes the count reflect what the configuration holds rather than a
            // possibly stale list.
            ZdefiniowanePola = _konfiguracja.GetPolaDoWyswietlenia().ToObservableCollection();
            // For example 2 of 10 fields with MetodaEksportuEnum.Brak block saving and the message
            // reports 2.
            var ileBrakuje = ZdefiniowanePola.Count(x => x.Wartosc.Metoda == MetodaEksportuEnum.Brak);
            if (ileBrakuje > 0)
            {
                _messageService.ShowInformation($"Niektóre z pól ({ileBrakuje}) nie posiadają przypisanej metody. Popraw przypisanie aby móc zapisać zmiany.","Metody");
                return false;
            }
            return true;
        }
    }
}
