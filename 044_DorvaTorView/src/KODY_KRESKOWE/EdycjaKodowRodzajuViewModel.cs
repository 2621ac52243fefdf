/*
 * Lets the user view, add and remove the barcodes attached to one object, identified by an object
 * type and id, writing each change straight to the barcode store under the given user id. The
 * constructor loads the current codes, and each add or delete is followed by a reload, so the grid
 * shows what the store returns rather than locally edited items. The typed text and the selected
 * row decide whether the add and delete commands may run, and their setters notify the command
 * properties so bindings pick up the change.
 */
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DevExpress.Xpf.Grid;
using DorvaTor.View.COMMON.BASE;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.Model;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System.Windows;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.KODY_KRESKOWE
{
    public class EdycjaKodowRodzajuViewModel : UstawieniaViewModelBase
    {  
        IBazaKodowKreskowych _bazaKodow;
        IMessageBoxService _messageService;
        IWindowService _windowService;

        TypObiektuEnum _edytowanyTyp;
        long _edytowanyObiekt;
        int _idUzytkownika;
        public EdycjaKodowRodzajuViewModel(IBazaKodowKreskowych bazaKodow,
            IMessageBoxService messageService,
            IWindowService windowService, TypObiektuEnum edytowanyTyp,
            long edytowanyObiekt,
            int idUzytkownika)
        {
            _bazaKodow = bazaKodow;
            _messageService = messageService;
            _windowService = windowService;
            _edytowanyTyp = edytowanyTyp;
            _edytowanyObiekt = edytowanyObiekt;
            _idUzytkownika = idUzytkownika;
            // Runs last because the reload reads the object type and id set just above.
            OdsiezKody();
        }

        ObservableCollection<KodKreskowy> _wyswietloneKodyKreskowe;

        public ObservableCollection<KodKreskowy> WyswietloneKodyKreskowe
        {
            get { return _wyswietloneKodyKreskowe; }
            set
            {
                if (Equals(_wyswietloneKodyKreskowe, value))
                {
                    return;
                }
                _wyswietloneKodyKreskowe = value;
                OnPropertyChanged(nameof(DodajKod));
                OnPropertyChanged(nameof(WyswietloneKodyKreskowe));
            }
        }

        KodKreskowy _wybranyKod;
        public KodKreskowy WybranyKod
        {
            get { return _wybranyKod; }
            set
            {
                if (Equals(_wybranyKod, value))
                {
                    return;
                }
                _wybranyKod = value;
                OnPropertyChanged(nameof(UsunKod));
                OnPropertyChanged(nameof(WybranyKod));
            }
        }

        string _wpisanyKodDoDodania;
        public string WpisanyKodDoDodania
        {
            get { return _wpisanyKodDoDodania; }

            set
            {
                // Ordinal comparison means a case-only edit, such as "abc" to "ABC", still counts
                // as a change and raises notifications.
                if (string.Equals(_wpisanyKodDoDodania, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _wpisanyKodDoDodania = value;
                // Notifying the command property lets bindings re-read it and re-check whether
                // adding is allowed for the new text.
                OnPropertyChanged(nameof(DodajKod));
                OnPropertyChanged(nameof(WpisanyKodDoDodania));


            }
        }

        /// <summary>
        /// Replaces the displayed list with what the store holds now for this object, dropping any
        /// selection-independent local state.
        /// </summary>
        void OdsiezKody()
        {
            var kody = _bazaKodow.PobierzKodyKreskowe(_edytowanyTyp, _edytowanyObiekt);
            WyswietloneKodyKreskowe = kody.ToObservableCollection();
        }

        #region KOMENDY
        /// <summary>
        /// Each read builds a new command, so the property notifications raised in the setters are
        /// what make bindings see the current state.
        /// </summary>
        public ICommand DodajKod
        {
            get { return new RelayCommand(DodajKodExecute, CanDodajKodExecute); }
        }

        public bool CanDodajKodExecute()
        {
            // Text made only of spaces, such as "   ", keeps adding disabled.
            return !string.IsNullOrWhiteSpace(WpisanyKodDoDodania);
        }
        public void DodajKodExecute()
        {
            // Checks only the displayed list with exact string equality, so "123" and " 123" are
            // treated as different codes.
            if(WyswietloneKodyKreskowe.FirstOrDefault(x=>x.Kod==this.WpisanyKodDoDodania)!=null)
            {
                _messageService.Show($"Podany kod: {WpisanyKodDoDodania} już istnieje - nie może być dodany", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The record carries the entered text and this object's type and id, while the user id
            // is passed to the store separately.
            KodKreskowyZapis zapis = new KodKreskowyZapis();
            zapis.Kod = WpisanyKodDoDodania;
            zapis.TypObiektu = _edytowanyTyp;
            zapis.IdObiektu = _edytowanyObiekt;

            _bazaKodow.DodajKodKreskowy(zapis, _idUzytkownika);
            OdsiezKody();
            //ustawiam na puste pole wprowadzania kodu aby uniknąć ponownego dodania

            WpisanyKodDoDodania = string.Empty;
        }


        public ICommand UsunKod
        {
            get { return new RelayCommand(UsunKodExecute, CanUsunKodExecute); }
        }
        public bool CanUsunKodExecute()
        {
            return WybranyKod != null;
        }
        public void UsunKodExecute()
        {
            // Only an explicit No cancels the deletion.
            if(_messageService.Show($"Czy na pewno chcesz usunąć kod: {WybranyKod.Kod}?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question)==MessageBoxResult.No)
            {
                return;
            }

            // Deletes by the record id of the selected row, not by its code text.
            _bazaKodow.UsunKodKreskowy(WybranyKod.IdRekordu, _idUzytkownika);
            OdsiezKody();
        }
        #endregion

        /// <summary>
        /// Kody są zapisywane od razu przy dodaniu i usunięciu, więc zamknięcie okna nie ma już czego zapisać.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
