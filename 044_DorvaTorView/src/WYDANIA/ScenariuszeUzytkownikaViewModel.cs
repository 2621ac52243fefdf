/*
 * Lists user scenario assignments from the warehouse document database and lets the user add, save
 * or delete them. Each action goes straight to the database; add and save also pass the ID from
 * AdminPrefs.Instance.GetIdZalogowanego(). The users offered are those of the permission group
 * given to the constructor. The scenarios offered are the values of the ScenariuszKompletacji
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.SCENARIUSZE;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Zarządzanie scenariuszami kompletacji przypisanymi użytkownikom z grupy uprawnień wydań.
    /// Każda zmiana (dodanie, zapis wybranego, usunięcie) trafia od razu do bazy.
    /// </summary>
    public class ScenariuszeUzytkownikaViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaDokumentowMagazynowych _bazaDokumentow;
        private readonly IMessageBoxService _messageService;

        public ScenariuszeUzytkownikaViewModel(IBazaDokumentowMagazynowych bazaDokumentow, IPobieranieSlownikaCore slowniki, IUzytkownicyPoId uzytkownicyPoId, IMessageBoxService messageService, int idGrupyUprawnien, IWindowService windowService)
        {
            // All four services are checked for null up front. The dictionary and user services
            // are used only in the constructor, so they are not stored.
            _bazaDokumentow = bazaDokumentow ?? throw new ArgumentNullException(nameof(bazaDokumentow));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            if (slowniki == null) throw new ArgumentNullException(nameof(slowniki));
            if (uzytkownicyPoId == null) throw new ArgumentNullException(nameof(uzytkownicyPoId));

            // Both choice lists and the scenario list are loaded once and are not refreshed while
            // the view model lives.
            DostepniUzytkownicy = uzytkownicyPoId.PobierzDaneUzytkownikowZGrupy(idGrupyUprawnien);
            DostepneScenariusze = slowniki.GetWartosciSlownika(SlownikDefionowany.ScenariuszKompletacji);
            Scenariusze = new ObservableCollection<ScenariuszUzytkownika>(_bazaDokumentow.PobierzScenaiuszeUzytkownikow());
        }

        public List<DaneUzytkownika> DostepniUzytkownicy { get; }

        public List<WartoscSlownikaNazwa> DostepneScenariusze { get; }

        public ObservableCollection<ScenariuszUzytkownika> Scenariusze { get; }

        public ScenariuszUzytkownika WybranyScenariusz { get; set; }

        /// <summary>
        /// Enabled only when there is at least one user and one scenario, which the First() calls
        /// in DodajScenariuszExecute require.
        /// </summary>
        public ICommand DodajScenariusz => new RelayCommand(DodajScenariuszExecute, () => DostepniUzytkownicy.Any() && DostepneScenariusze.Any());

        private void DodajScenariuszExecute()
        {
            // A new row starts active, with the first offered user and the first offered scenario.
            // For example, users [A, B] and scenarios [S1] give A with S1. The row is written to
            // the database before it appears in the list.
            var nowy = new ScenariuszUzytkownika
            {
                IdUzytkownika = DostepniUzytkownicy.First().ID,
                IdScenariusza = DostepneScenariusze.First().ID,
                CzyAktywny = true
            };
            // The ID returned by the database is kept on the row, so a later delete sends that ID.
            nowy.Id = _bazaDokumentow.DodajScenariuszUzytkownika(nowy, AdminPrefs.Instance.GetIdZalogowanego());
            Scenariusze.Add(nowy);
            WybranyScenariusz = nowy;
        }

        public ICommand ZapiszWybrany => new RelayCommand(ZapiszWybranyExecute, () => WybranyScenariusz != null);

        private void ZapiszWybranyExecute()
        {
            _bazaDokumentow.EdytujScenariuszUzytkownika(WybranyScenariusz, AdminPrefs.Instance.GetIdZalogowanego());
        }

        public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, () => WybranyScenariusz != null);

        private void UsunWybranyExecute()
        {
            // Declining the question leaves both the database and the list unchanged.
            if (_messageService.ShowQuestion("Czy na pewno chcesz usunąć wybrany scenariusz?") != MessageBoxResult.Yes)
                return;

            // The database delete runs before the row leaves the list, so if the call throws, the
            // row stays listed.
            _bazaDokumentow.UsunScenariuszUzytkownika(WybranyScenariusz.Id);
            Scenariusze.Remove(WybranyScenariusz);
            WybranyScenariusz = null;
        }

        /// <summary>
        /// Returns true with no checks, because changes are written by the commands themselves and
        /// not here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
