/*
 * Edits the storage-location settings of the current profile and writes them back as XML. The
 * constructor loads the stored settings for the given setting kind, or falls back to a new default
 * object. The column command opens a list-picking dialog over the available product fields and
 * replaces KolumnyZMiejscem only when that dialog is saved. PrzedZapisem serializes whatever
 * Ustawienia holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.KONFIGURACJA;

namespace DorvaTor.View.MAGAZYN
{
    public class MiejsceMagazynoweUstawieniaViewModel : UstawieniaViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        /// <summary>
        /// Field names offered in the column dialog; a null or empty list disables the command.
        /// </summary>
        private List<string> _dostepnePolaTowaru;
        private readonly RodzajUstawienia _rodzajUstawienia;
        private MiejsceMagazynoweUstawienia _ustawienia;

        public MiejsceMagazynoweUstawieniaViewModel(IBazaUstawien bazaUstawien, RodzajUstawienia rodzajUstawienia, IMessageBoxService messageService, IWindowService windowService,List<string> dostepnePolaTowaru)
        {
            _bazaUstawien = bazaUstawien;
            _rodzajUstawienia = rodzajUstawienia;
            _messageService = messageService;
            _windowService = windowService;
            _dostepnePolaTowaru = dostepnePolaTowaru;

            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<MiejsceMagazynoweUstawienia>(rodzajUstawienia);

            if (Ustawienia == null)
            {
                Ustawienia = new MiejsceMagazynoweUstawienia();
            }


        }

        public MiejsceMagazynoweUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // ZarzadzajKolumnami is announced as well because its getter builds a new
                // RelayCommand, so bound controls fetch a fresh command.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(() => ZarzadzajKolumnami);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ICommand ZarzadzajKolumnami
        {
            get
            {
                return new RelayCommand(ZarzadzajKolumnamiExecute, CanZarzadzajKolumnamiExecute);
            }
        }

        public bool CanZarzadzajKolumnamiExecute()
        {
            var pola = _dostepnePolaTowaru;
            if (pola == null) return false;
            return pola.Any();
        }

        public void ZarzadzajKolumnamiExecute()
        {
            // The dialog gets a copy of the current columns, so edits made there leave Ustawienia
            // untouched when the dialog is cancelled.
            var wybraneKolumny = Ustawienia.KolumnyZMiejscem.GetRange(0, Ustawienia.KolumnyZMiejscem.Count);
            var window = new ZarzadzanieWartosciamiZListyViewModel(_dostepnePolaTowaru, wybraneKolumny, _messageService);
            _windowService.ShowWindow(window, "Kolumny  zmiejscem");
            if (window.CzyZapisany)
            {
                // Only a saved dialog replaces the list, and it does so with a new list built from
                // the selection.
                Ustawienia.KolumnyZMiejscem = window.WybraneWartosci.ToList();
            }
        }

        public override bool PrzedZapisem()
        {
            // Stored under the kind passed to the constructor for the active profile; returning
            // true lets the save continue.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(_rodzajUstawienia, SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
