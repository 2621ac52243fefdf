/*
 * Edits the settings used by the Valrovia courier converter. The settings object is loaded from
 * its file when the view model is built, and each command opens a configuration dialog for one
 * field and writes the result back into that object. Nothing is written to disk until
 * PrzedZapisem, which saves the whole object. The list of selectable formats is filled from every
 * value of the format enum.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.SELLO.DO_LISTU_COMMON;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    public class SelloDoValroviaKurier2021UstawieniaViewModel : UstawieniaPrzetwarzaniaSelloViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private SelloDoValroviaKurier2021Ustawienia _ustawienia;

        public SelloDoValroviaKurier2021UstawieniaViewModel(IWindowService windowService, IMessageBoxService messageServcie,
            IBazaUstawienPlikowych bazaUstawienPlikowych) : base(windowService, messageServcie)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            // The file is read once per view model instance, so all edits stay in memory until
            // PrzedZapisem.
            Ustawienia = _bazaUstawienPlikowych.ZPliku<SelloDoValroviaKurier2021Ustawienia>(SelloDoValroviaKurier2021Ustawienia.NAZWA_PLIKU);
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatValrovia2021Type>();
        }

        public SelloDoValroviaKurier2021Ustawienia Ustawienia
        {
            get => _ustawienia;
            // Change notification fires only when the whole object is replaced. Assigning a single
            // field such as Opis does not raise it from this class.
            set { _ustawienia = value; OnPropertyChanged(nameof(Ustawienia)); }
        }

        private ObservableCollection<FormatValrovia2021Type> _dostepneFormaty;
        public ObservableCollection<FormatValrovia2021Type> DostepneFormaty
        {
            get => _dostepneFormaty;
            set { _dostepneFormaty = value; OnPropertyChanged(nameof(DostepneFormaty)); }
        }

        /// <summary>
        /// Each property read creates a new RelayCommand, and its can-execute check always returns
        /// true.
        /// </summary>
        public ICommand UstawieniaOpis => new RelayCommand(
            () =>
            {
                // The base helper receives the current value, and its return value replaces that
                // field.
                Ustawienia.Opis = KonfiguracjaOpisu(Ustawienia.Opis);
            },
            () => true);

        public ICommand UstawieniaTytulPobrania => new RelayCommand(
            () =>
            {
                Ustawienia.TytulPobrania = KonfiguracjaOpisu(Ustawienia.TytulPobrania);
            },
            () => true);

        public ICommand UstawieniaZawartosc => new RelayCommand(
           () =>
           {
               Ustawienia.Zawartosc = KonfiguracjaOpisu(Ustawienia.Zawartosc);
           },
           () => true);

        public ICommand UstawieniaNumerReferencyjny => new RelayCommand(
            () =>
            {
                Ustawienia.NumerReferencyjny = KonfiguracjaOpisu(Ustawienia.NumerReferencyjny);
            },
            () => true);

        public ICommand UstawieniaUbezpieczenie => new RelayCommand(
            () =>
            {
                // The same helper serves Wartosc below. The converter reads both through
                // UbezpieczenieSelloService and turns Wartosc into grosze.
                Ustawienia.Ubezpieczenie = KonfiguracjaUbezpieczenia(Ustawienia.Ubezpieczenie);
            },
            () => true);

        public ICommand UstawieniaWartosc => new RelayCommand(
            () =>
            {
                Ustawienia.Wartosc = KonfiguracjaUbezpieczenia(Ustawienia.Wartosc);
            },
            () => true);

        public ICommand UstawieniaWaga => new RelayCommand(
            () =>
            {
                // The converter reads this weight in kilograms and stores it in grams.
                Ustawienia.Waga = KonfigurujWage(Ustawienia.Waga);
            },
            () => true);

        public ICommand KonfiguracjaZakresuWagFormatu => new RelayCommand(
            KonfiguracjaZakresuWagFormatuExecute,
            () => true);

        private void KonfiguracjaZakresuWagFormatuExecute()
        {
            // The dialog starts from the current weight ranges, which the converter uses only when
            // CzyFormatZZakresuWag is set.
            var viewModel = new ZakresyWagDlaGabarytowValroviaViewModel(Ustawienia.FormatZZakresuWag, MessageService);
            WindowService.ShowWindow(viewModel, "Zakres wag");

            // Only a dialog that reports it was saved replaces the ranges; otherwise the previous
            // ranges stay in place.
            if (viewModel.CzyZapisany)
            {
                Ustawienia.FormatZZakresuWag = viewModel.Ustawienia;
            }
        }

        /// <summary>
        /// The whole settings object is written to its file, and the method always returns true, so
        /// this view model never blocks saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
