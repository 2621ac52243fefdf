/*
 * Edits one condition group. The group's conditions are copied into an observable list that the
 * add and remove commands change. The choice lists hold every value of the comparison-mode and
 * attribute-kind enums. New conditions are built by the condition source from the attribute kind
 * selected at that moment, and the save step checks the group name before handing the edited list
 * back to the group.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// Edycja jednej grupy warunków: nazwa, sposób porównania i lista warunków.
    /// Warunki trafiają do grupy dopiero przy zapisie; grupa bez nazwy nie może być zapisana.
    /// </summary>
    public class GrupaWarunkowViewModel : UstawieniaViewModelBase
    {
        private readonly IZrodloWarunkow _zrodlo;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;

        public GrupaWarunkowViewModel(IZrodloWarunkow zrodlo, IMessageBoxService messageService, IGrupaWarunkow grupa, IWindowService windowService)
        {
            _zrodlo = zrodlo;
            _messageService = messageService;
            _windowService = windowService;
            Grupa = grupa;
            // The list is a new collection, so adding or removing rows leaves the group's own list
            // alone until AktualizujWarunki runs. The condition objects themselves are shared,
            // though, so edits to a condition's fields reach the group at once.
            WyswietloneWarunki = new ObservableCollection<IAtrybutWarunkowy>(grupa.GetListaWarunkow());
            DostepneSposobyPorownania = EnumExtension.GetObservableCollection<SposobPorownaniaWarunkow>();
            DostepneRodzajeAtrybutow = EnumExtension.GetObservableCollection<RodzajAtrybutu>();
        }

        public IGrupaWarunkow Grupa { get; }

        public ObservableCollection<IAtrybutWarunkowy> WyswietloneWarunki { get; }

        public ObservableCollection<SposobPorownaniaWarunkow> DostepneSposobyPorownania { get; }

        public ObservableCollection<RodzajAtrybutu> DostepneRodzajeAtrybutow { get; }

        /// <summary>
        /// Holds default(RodzajAtrybutu) until the user picks a kind, and DodajWarunek uses
        /// whatever value it holds.
        /// </summary>
        private RodzajAtrybutu _wybranyRodzajAtrybutu;
        public RodzajAtrybutu WybranyRodzajAtrybutu
        {
            get => _wybranyRodzajAtrybutu;
            set
            {
                if (_wybranyRodzajAtrybutu == value)
                    return;

                _wybranyRodzajAtrybutu = value;
                RaisePropertyChanged(nameof(WybranyRodzajAtrybutu));
            }
        }

        private IAtrybutWarunkowy _wybranyWarunek;
        public IAtrybutWarunkowy WybranyWarunek
        {
            get => _wybranyWarunek;
            set
            {
                if (Equals(_wybranyWarunek, value))
                    return;

                _wybranyWarunek = value;
                RaisePropertyChanged(nameof(WybranyWarunek));
            }
        }

        /// <summary>
        /// No can-execute check is given. Each call appends one new condition of the current kind
        /// at the end of the list.
        /// </summary>
        public ICommand DodajWarunek => new RelayCommand(() => WyswietloneWarunki.Add(_zrodlo.UtworzNowyWarunek(WybranyRodzajAtrybutu)));

        /// <summary>
        /// Enabled only while a condition is selected. Remove uses the collection's equality, so
        /// the first equal item is the one removed.
        /// </summary>
        public ICommand UsunWarunek => new RelayCommand(() => WyswietloneWarunki.Remove(WybranyWarunek), () => WybranyWarunek != null);

        public override bool PrzedZapisem()
        {
            // A blank or whitespace-only name stops the save here. The error is shown and the
            // group's conditions stay as they were.
            if (string.IsNullOrWhiteSpace(Grupa.NazwaGrupy))
            {
                _messageService.ShowError("Podaj nazwę grupy warunków.");
                return false;
            }
            Grupa.AktualizujWarunki(WyswietloneWarunki.ToList());
            return true;
        }
    }
}
