using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.KONTENERY;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KODY_KRESKOWE;

namespace DorvaTor.View.MAGAZYN.NOSNIKI
{
    /// <summary>
    /// Okno dodania lub edycji nośnika. Edytowana jest kopia nośnika; do bazy trafia przy Zapisz,
    /// gdy walidacja nie zgłasza błędów, a CzyZapisany mówi wywołującemu, czy zapis nastąpił.
    /// </summary>
    public class EdycjaNosnikaViewModel : UstawieniaViewModelBase
    {
        private readonly IHistoriaNosniki _baza;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IBazaKodowKreskowych _bazaKodowKreskowych;

        public EdycjaNosnikaViewModel(IHistoriaNosniki baza, IWindowService windowService, IMessageBoxService messageService, List<TypNosnika> typyNosnikow, Nosnik nosnik, TrybOkna tryb, IBazaKodowKreskowych bazaKodowKreskowych)
        {
            _baza = baza ?? throw new ArgumentNullException(nameof(baza));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _bazaKodowKreskowych = bazaKodowKreskowych ?? throw new ArgumentNullException(nameof(bazaKodowKreskowych));
            Tryb = tryb;
            TypyNosnikow = new ObservableCollection<TypNosnika>(typyNosnikow);
            // It is this wrapper, not the passed Nosnik, that the form binds to, PrzedZapisem
            // validates and the database receives.
            Nosnik = new NosnikDoEdycji(nosnik);
        }

        public TrybOkna Tryb { get; }

        public bool CzyPodglad => Tryb == TrybOkna.Podglad;

        public ObservableCollection<TypNosnika> TypyNosnikow { get; }

        public NosnikDoEdycji Nosnik { get; }

        /// <summary>
        /// Kody kreskowe przypisuje się do zapisanego nośnika, więc w trybie dodawania są niedostępne.
        /// </summary>
        public ICommand EdytujKodyKreskowe => new RelayCommand(EdytujKodyKreskoweExecute, () => Tryb == TrybOkna.Edycja);

        /// <summary>
        /// The getter builds a new RelayCommand on every read. Availability depends only on Tryb,
        /// which is fixed at construction, so it never changes while the window is open.
        /// </summary>
        private void EdytujKodyKreskoweExecute()
        {
            // The barcode window is opened for the logged-in user and pointed at this carrier by
            // Nosnik.Id.
            var okno = new WyswietlEdycjeKodowKreskowych(_bazaKodowKreskowych, _messageService, _windowService, AdminPrefs.Instance.GetIdZalogowanego());
            okno.DlaObiektu(DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS.TypObiektuEnum.Nosnik, Nosnik.Id);
        }

        /// <summary>
        /// Returns false only when validation reports an error; in that case the message is shown
        /// and nothing is written. In Podglad mode, and in any mode other than Nowy and Edycja, it
        /// returns true without touching the database.
        /// </summary>
        public override bool PrzedZapisem()
        {
            // A non-null Error blocks the save, even when it is an empty string.
            if (Nosnik.Error != null)
            {
                _messageService.ShowError(Nosnik.Error);
                return false;
            }

            if (Tryb == TrybOkna.Nowy)
                _baza.DodajNosnik(Nosnik, AdminPrefs.Instance.GetIdZalogowanego());
            else if (Tryb == TrybOkna.Edycja)
                _baza.EdytujNosnik(Nosnik, AdminPrefs.Instance.GetIdZalogowanego());
            return true;
        }
    }
}
