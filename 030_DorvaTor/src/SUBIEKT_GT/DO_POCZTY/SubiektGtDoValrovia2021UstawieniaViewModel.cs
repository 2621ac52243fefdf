/*
 * View model for the Subiekt GT to Valrovia2021 settings screen. The constructor loads the
 * settings from their file and fills the format list with every FormatValrovia2021Type value. Each
 * command property passes one field of the settings to a base-class configuration dialog and
 * stores the result back into that field. PrzedZapisem writes the whole settings object back
 * through the same file store.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY;

public class SubiektGtDoValrovia2021UstawieniaViewModel : UstawieniaSubiektGtViewModelBase
{
    /// <summary>
    /// The same file store loads the settings in the constructor and saves them in PrzedZapisem.
    /// </summary>
    private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
    private SubiektGtDoValrovia2021Ustawienia _ustawienia;
    private ObservableCollection<FormatValrovia2021Type> _dostepneFormaty;

    public SubiektGtDoValrovia2021UstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt,
        IWindowService windowService, IMessageBoxService messageService,
        IBazaUstawienPlikowych bazaUstawienPlikowych) : base(subiekt, windowService, messageService)
    {
        _bazaUstawienPlikowych = bazaUstawienPlikowych;
        // Assigning through the property, not the field, raises the change notifications for every
        // command binding.
        Ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektGtDoValrovia2021Ustawienia>(
            SubiektGtDoValrovia2021Ustawienia.NAZWA_PLIKU);
        DostepneFormaty = EnumExtension.GetObservableCollection<FormatValrovia2021Type>();
    }

    public SubiektGtDoValrovia2021Ustawienia Ustawienia
    {
        get => _ustawienia;
        set
        {
            // Command getters build a new RelayCommand on each read, so the setter notifies every
            // command property to make bindings fetch commands that act on the new settings
            // object.
            if (Equals(_ustawienia, value)) return;
            _ustawienia = value;
            OnPropertyChanged(nameof(UstawieniaWaga));
            OnPropertyChanged(nameof(UstawieniaZawartosc));
            OnPropertyChanged(nameof(UstawieniaOpis));
            OnPropertyChanged(nameof(UstawieniaNumerReferencyjny));
            OnPropertyChanged(nameof(UstawieniaTytulPobrania));
            OnPropertyChanged(nameof(UstawieniaUbezpieczenie));
            OnPropertyChanged(nameof(UstawieniaWartosc));
            OnPropertyChanged(nameof(UstawieniaPunktOdbioru));
            OnPropertyChanged(nameof(UstawieniaWspolne));
            OnPropertyChanged(nameof(Ustawienia));
        }
    }

    public ObservableCollection<FormatValrovia2021Type> DostepneFormaty
    {
        get => _dostepneFormaty;
        set
        {
            if (Equals(_dostepneFormaty, value)) return;
            _dostepneFormaty = value;
            OnPropertyChanged(nameof(DostepneFormaty));
        }
    }

    /// <summary>
    /// The command passes the current value to the base-class dialog and assigns whatever it
    /// returns. CanExecute is always true here and in the commands below.
    /// </summary>
    public ICommand UstawieniaWaga => new RelayCommand(() =>
    {
        Ustawienia.Waga = KonfiguracjaAtrybutowLiczbaRzeczywista(Ustawienia.Waga);
    }, () => true);

    public ICommand UstawieniaZawartosc => new RelayCommand(() =>
    {
        Ustawienia.Zawartosc = KonfiguracjaAtrybutowTekst(Ustawienia.Zawartosc);
    }, () => true);

    public ICommand UstawieniaOpis => new RelayCommand(() =>
    {
        Ustawienia.Opis = KonfiguracjaAtrybutowTekst(Ustawienia.Opis);
    }, () => true);

    public ICommand UstawieniaNumerReferencyjny => new RelayCommand(() =>
    {
        Ustawienia.NumerReferencyjny = KonfiguracjaAtrybutowTekst(Ustawienia.NumerReferencyjny);
    }, () => true);

    public ICommand UstawieniaTytulPobrania => new RelayCommand(() =>
    {
        Ustawienia.TytulPobrania = KonfiguracjaAtrybutowTekst(Ustawienia.TytulPobrania);
    }, () => true);

    public ICommand UstawieniaUbezpieczenie => new RelayCommand(() =>
    {
        Ustawienia.Ubezpieczenie = KonfiguracjaAtrybutowLiczbaRzeczywista(Ustawienia.Ubezpieczenie);
    }, () => true);

    public ICommand UstawieniaWartosc => new RelayCommand(() =>
    {
        Ustawienia.Wartosc = KonfiguracjaAtrybutowLiczbaRzeczywista(Ustawienia.Wartosc);
    }, () => true);

    public ICommand UstawieniaPunktOdbioru => new RelayCommand(() =>
    {
        // The pickup point uses the attribute-choice dialog limited to text attributes, with
        // "Punkt odbioru" as its caption.
        Ustawienia.PunktOdbioru =
            UstawieniaWyboruAtrybutu(Ustawienia.PunktOdbioru, RodzajAtrybutu.Tekst,
                "Punkt odbioru");
    }, () => true);

    public ICommand UstawieniaWspolne => new RelayCommand(() =>
    {
        // Only Wspolne.Uslugi is replaced. The direct cast throws if the property grid returns a
        // non-null object of a different type.
        Ustawienia.Wspolne.Uslugi =
            (Valrovia2021KurierUslugiWspolne)KonfiguracjaPropertyGrid(Ustawienia.Wspolne.Uslugi, "Usługi dodatkowe",
                MessageService);
    }, () => true);

    /// <summary>
    /// Saves unconditionally and always returns true, so saving never stops here.
    /// </summary>
    public override bool PrzedZapisem()
    {
        _bazaUstawienPlikowych.DoPliku(Ustawienia);
        return true;
    }
}
