/*
 * Edits the per-condition-group settings of the current settings profile. The constructor loads
 * the profile's UstawieniaDlaGrupDokumentow and shows its Zestawy, together with the groups the
 * caller passed in as available. The user can add a settings set for a chosen group, with at most
 * one set per group id. The user can also remove a set or edit it in a property grid. Nothing
 * reaches the settings store until PrzedZapisem runs. It rejects the save if any set refers to a
 * group no longer in the available list; otherwise it writes the sets back and stores the
 * serialized settings for the profile.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.USTAWIENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
namespace DorvaTor.View.WYDANIA
{
    public class UstawieniaDlaGrupWarunkowViewModel : UstawieniaViewModelBase
    {
        public UstawieniaDlaGrupWarunkowViewModel(IMessageBoxService messageService, IWindowService windowService, IBazaUstawien bazaUstawien, List<ReferencjaGrupyWarunkow> aktualneGrupy)
        {
            if (bazaUstawien == null) throw new ArgumentNullException(nameof(bazaUstawien));

            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _aktualneGrupy = aktualneGrupy ?? throw new ArgumentNullException(nameof(aktualneGrupy));

            // The settings must be loaded before WyswietloneUstawienia is filled, because the
            // displayed list is built from their Zestawy.
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaDlaGrupDokumentow>(RodzajUstawienia.WydaniaUstawieniaDlaGrup);

            WyswietloneUstawienia = _ustawienia.Zestawy.ToObservableCollection();
            DostepneGrupy = _aktualneGrupy.ToObservableCollection();
           
        }

        readonly IMessageBoxService _messageService;
        readonly IWindowService _windowService;
        readonly IBazaUstawien _bazaUstawien;

        readonly UstawieniaDlaGrupDokumentow _ustawienia;

        /// <summary>
        /// This is the reference list of available groups, used both to fill DostepneGrupy and to
        /// check sets when saving.
        /// </summary>
        readonly List<ReferencjaGrupyWarunkow> _aktualneGrupy;

        ObservableCollection<ReferencjaGrupyWarunkow> _DostepneGrupy;
        public ObservableCollection<ReferencjaGrupyWarunkow> DostepneGrupy { get => _DostepneGrupy; set { if (Equals(_DostepneGrupy, value)) return; _DostepneGrupy = value; RaisePropertyChanged(nameof(DostepneGrupy)); } }

        ReferencjaGrupyWarunkow _WybranaGrupa;

        /// <summary>
        /// Choosing a group re-notifies DodajGrupe, so the add button turns on only while a group
        /// is selected.
        /// </summary>
        public ReferencjaGrupyWarunkow WybranaGrupa { get => _WybranaGrupa; set { if (Equals(_WybranaGrupa, value)) return; _WybranaGrupa = value; RaisePropertyChanged(nameof(DodajGrupe)); RaisePropertyChanged(nameof(WybranaGrupa)); } }


        ObservableCollection<UstawieniaGrupyDokumentow> _WyswietloneUstawienia;

        public ObservableCollection<UstawieniaGrupyDokumentow> WyswietloneUstawienia { get => _WyswietloneUstawienia; set { if (Equals(_WyswietloneUstawienia, value)) return; _WyswietloneUstawienia = value; RaisePropertyChanged(nameof(DodajGrupe)); RaisePropertyChanged(nameof(UsunGrupe)); RaisePropertyChanged(nameof(WyswietloneUstawienia)); } }


        UstawieniaGrupyDokumentow _WybraneUstawienie;

        public UstawieniaGrupyDokumentow WybraneUstawienie { get => _WybraneUstawienie; set { if (Equals(_WybraneUstawienie, value)) return; _WybraneUstawienie = value; RaisePropertyChanged(nameof(UsunGrupe)); RaisePropertyChanged(nameof(EdytujUstawienie)); RaisePropertyChanged(nameof(WybraneUstawienie)); } }

        public ICommand DodajGrupe => new RelayCommand(DodajGrupeExecute, () => WybranaGrupa != null);

        void DodajGrupeExecute()
        {
            // Uniqueness is checked by group id, not by reference, because each stored set holds
            // its own clone of the group.
            if (WyswietloneUstawienia.FirstOrDefault(x => x.Grupa.Id == WybranaGrupa.Id) != null)
            {
                _messageService.ShowError("Grupa o tym identyfikatorze już istnieje - nie można dodać kolejnej.");
                return;
            }

            // The group is cloned so the new set does not share the same reference object shown in
            // DostepneGrupy.
            var ustawienie = new UstawieniaGrupyDokumentow((ReferencjaGrupyWarunkow)WybranaGrupa.Clone());

            WyswietloneUstawienia.Add(ustawienie);
            // Selecting the new set at once enables UsunGrupe and EdytujUstawienie for it.
            WybraneUstawienie = ustawienie;
        }

        public ICommand UsunGrupe => new RelayCommand(UsunGrupeExecute, () => WybraneUstawienie != null);

        void UsunGrupeExecute()
        {
            if (_messageService.ShowQuestion("Czy na pewno usunąć ustawienia dla tej grupy: " + WybraneUstawienie.Grupa.Nazwa + "?") != MessageBoxResult.Yes)
            {
                return;
            }

            // This only changes the displayed list; the stored settings change when PrzedZapisem
            // writes Zestawy.
            WyswietloneUstawienia.Remove(WybraneUstawienie);
            WybraneUstawienie = null;
        }

        /// <summary>
        /// The object returned by the property grid helper is cast back and replaces the set's
        /// Ustawienia.
        /// </summary>
        public ICommand EdytujUstawienie => new RelayCommand(() => { WybraneUstawienie.Ustawienia = (UstawieniaDlaGrupyDokumentow)ViewModelBase.KonfiguracjaPropertyGrid(WybraneUstawienie.Ustawienia, "Ustawienia", _messageService); }, () => WybraneUstawienie != null);

        public override bool PrzedZapisem()
        {
            foreach (var ustawienie in WyswietloneUstawienia)
            {
                // For example, with available groups {1, 2}, a set for group 3 shows an error
                // naming it and stops the save, so nothing is written.
                if (_aktualneGrupy.FirstOrDefault(x => x.Id == ustawienie.Grupa.Id) == null)
                {
                    _messageService.ShowError("Grupa " + ustawienie.Grupa.Nazwa + " nie jest już dostępna.");
                    return false;
                }
            }

            // Zestawy is replaced with the displayed sets only after every set has passed the
            // check above.
            _ustawienia.Zestawy = WyswietloneUstawienia.ToList();

            // The whole settings object is serialized to a string and stored under
            // WydaniaUstawieniaDlaGrup for the current profile.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WydaniaUstawieniaDlaGrup, _ustawienia.SerializeObjectToString());

            return true;
        }
    }
}
