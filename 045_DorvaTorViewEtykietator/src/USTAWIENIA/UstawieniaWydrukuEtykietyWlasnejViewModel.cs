/*
 * Edits print settings for the custom label, kept in a settings file. The constructor loads the
 * settings. Two commands each open a modal KonfiguracjaTransakcjiView on one transaction list: one
 * for transactions after preparation and one for transactions after an error. A list is replaced
 * only when the dialog's model reports it was saved, and PrzedZapisem writes the whole settings
 * object back to the file.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using DorvaTor.Model.Etykietator.Automat;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.ModelSTD.WYJATKI;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BASE;
    using DorvaTor.View.Etykietator.POLACZENIE;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    public class UstawieniaWydrukuEtykietyWlasnejViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private UstawieniaWydrukuEtykietyWlasnej ustawienia;

        public UstawieniaWydrukuEtykietyWlasnejViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych, IMessageBoxService messageService, IWindowService windowService)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _messageService = messageService;
            _windowService = windowService;
            Ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuEtykietyWlasnej>(UstawieniaWydrukuEtykietyWlasnej.NAZWA_PLIKU);
        }

        public UstawieniaWydrukuEtykietyWlasnej Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }

                ustawienia = value;
                // Raising the command names makes bindings fetch new commands that act on the new
                // settings object.
                RaisePropertyChanged(nameof(OtworzTransakcjePozytywne));
                RaisePropertyChanged(nameof(KonfigurujTransakcjeNegatywne));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Always executable; a new command is created on each read.
        /// </summary>
        public ICommand OtworzTransakcjePozytywne => new RelayCommand(OtworzTransakcjePozytywneExecute, () => { return true; });

        public void OtworzTransakcjePozytywneExecute()
        {
            KonfiguracjaTransakcjiViewModel model = new KonfiguracjaTransakcjiViewModel(Ustawienia.TransakcjePoPrzygotowaniu);
            KonfiguracjaTransakcjiView okno = new KonfiguracjaTransakcjiView(model);
            // ShowDialog blocks until the window closes, so CzyZapisany is read only after the
            // user has finished.
            okno.ShowDialog();
            if (model.CzyZapisany)
            {
                // Copies the dialog's displayed transactions into a new list; when the dialog was
                // not saved, the old list stays untouched.
                Ustawienia.TransakcjePoPrzygotowaniu = model.WyswietloneTransakcje.ToList();
            }
        }

        public ICommand KonfigurujTransakcjeNegatywne => new RelayCommand(KonfigurujTransakcjeNegatywneExecute, () => { return true; });

        public void KonfigurujTransakcjeNegatywneExecute()
        {
            KonfiguracjaTransakcjiViewModel model = new KonfiguracjaTransakcjiViewModel(Ustawienia.TransakcjePoBledzie);
            KonfiguracjaTransakcjiView okno = new KonfiguracjaTransakcjiView(model);
            okno.ShowDialog();

            // Same rule as above, applied to the list used after an error.
            if (model.CzyZapisany)
            {
                Ustawienia.TransakcjePoBledzie = model.WyswietloneTransakcje.ToList();
            }
        }

        public override bool PrzedZapisem()
        {
            // Writes the settings, including any transaction lists replaced by the dialogs, and
            // returns true.
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
