/*
 * Lets a user's group membership be edited as two lists: groups the user belongs to and groups
 * still available, with one command for each direction that moves the selected group across. The
 * constructor splits all groups by ID into the two collections. The two selection properties
 * decide which move command can run. Change notifications for the command properties make bindings
 * read those properties again. PrzedZapisem only marks the data as saved, and the caller reads the
 * edited collections back.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.Utils;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.UPRAWNIENIA.VIEWMODEL
{
    public class GrupyUzytkownikaViewModel : UstawieniaViewModelBase
    {
        #region Metody

        public GrupyUzytkownikaViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Copies the user's groups into a new collection, so a null grupyUzytkownika makes the
        /// ObservableCollection constructor throw. It then puts into DostepneGrupy every group from
        /// wszystkieGrupy whose ID is not among them. For example, all groups with IDs 1, 2, 3 and
        /// user groups with ID 2 give available groups 1 and 3.
        /// </summary>
        public GrupyUzytkownikaViewModel(Uzytkownik uzytkownik, List<Grupa> grupyUzytkownika, List<Grupa> wszystkieGrupy)
        {
            Inicjalizacja();
            DaneUzytkownika = uzytkownik;
            GrupyUzytkownika = new System.Collections.ObjectModel.ObservableCollection<Grupa>(grupyUzytkownika);
            foreach (Grupa grupa in wszystkieGrupy)
            {
                // Membership is matched by ID, not by reference, so group objects loaded
                // separately still count as the same group.
                if (grupyUzytkownika.FirstOrDefault(x => x.ID == grupa.ID) == null)
                    DostepneGrupy.Add(grupa);
            }

        }

        /// <summary>
        /// Both collections are created here so the commands and the view never see null, even with
        /// the parameterless constructor.
        /// </summary>
        private void Inicjalizacja()
        {
            GrupyUzytkownika = new System.Collections.ObjectModel.ObservableCollection<Grupa>();
            DostepneGrupy = new System.Collections.ObjectModel.ObservableCollection<Grupa>();
        }

        #endregion Metody

        #region Właściwości

        private Uzytkownik daneUzytkownika;
        /// <summary>
        /// Dane zaznaczonego usera
        /// </summary>
        public Uzytkownik DaneUzytkownika
        {
            get { return daneUzytkownika; }
            set
            {
                if (object.Equals(daneUzytkownika, value)) return;
                daneUzytkownika = value;
                OnPropertyChanged(() => DaneUzytkownika);
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<Grupa> grupyUzytkownika;
        public System.Collections.ObjectModel.ObservableCollection<Grupa> GrupyUzytkownika
        {
            get { return grupyUzytkownika; }
            set
            {
                if (object.Equals(grupyUzytkownika, value)) return;
                grupyUzytkownika = value;
                // Each get of a command property builds a new RelayCommand over the current state,
                // so announcing these properties makes bound controls fetch commands that reflect
                // the new collection.
                OnPropertyChanged(() => DodajGrupeDoUzytkownika);
                OnPropertyChanged(() => UsunGrupeUzytkownika);
                OnPropertyChanged(() => GrupyUzytkownika);

            }
        }

        private Grupa wybranaGrupaUzytkownika;
        public Grupa WybranaGrupaUzytkownika
        {
            get { return wybranaGrupaUzytkownika; }
            set
            {
                if (object.Equals(wybranaGrupaUzytkownika, value)) return;
                wybranaGrupaUzytkownika = value;
                // Only the remove command depends on this selection, so only that command is
                // announced besides the property itself.
                OnPropertyChanged(() => UsunGrupeUzytkownika);
                OnPropertyChanged(() => WybranaGrupaUzytkownika);

            }
        }

        private System.Collections.ObjectModel.ObservableCollection<Grupa> dostepneGrupy;
        public System.Collections.ObjectModel.ObservableCollection<Grupa> DostepneGrupy
        {
            get { return dostepneGrupy; }
            set
            {
                if (object.Equals(dostepneGrupy, value)) return;
                dostepneGrupy = value;
                OnPropertyChanged(() => DodajGrupeDoUzytkownika);
                OnPropertyChanged(() => UsunGrupeUzytkownika);
                OnPropertyChanged(() => DostepneGrupy);

            }
        }

        private Grupa wybranaGrupaZDostepnych;
        public Grupa WybranaGrupaZDostepnych
        {
            get { return wybranaGrupaZDostepnych; }
            set
            {
                if (object.Equals(wybranaGrupaZDostepnych, value)) return;
                wybranaGrupaZDostepnych = value;
                // Only the add command depends on this selection, so only that command is
                // announced besides the property itself.
                OnPropertyChanged(() => DodajGrupeDoUzytkownika);
                OnPropertyChanged(() => WybranaGrupaZDostepnych);
            }
        }

        private bool czyZapisane;
        /// <summary>
        /// Określa czy można zamknąc zakładkę automatycznie. 
        /// </summary>
        public bool CzyZapisane
        {
            get { return czyZapisane; }
            set
            {
                if (czyZapisane == value) return;
                czyZapisane = value;
                OnPropertyChanged(() => CzyZapisane);
            }
        }
        #endregion Właściwości

        #region Metody
        public ICommand DodajGrupeDoUzytkownika
        {
            get
            {
                return new RelayCommand(
                    () => DodajGrupeDoUzytkownikaExecute(),
                    () => CanDodajGrupeDoUzytkownikaExecute());
            }
        }

        public bool CanDodajGrupeDoUzytkownikaExecute()
        {
            return WybranaGrupaZDostepnych != null;
        }
        /// <summary>
        /// Runs only while WybranaGrupaZDostepnych is set, as checked by
        /// CanDodajGrupeDoUzytkownikaExecute. The same object is added to the user's list and then
        /// removed from the available list.
        /// </summary>
        public void DodajGrupeDoUzytkownikaExecute()
        {
            GrupyUzytkownika.Add(WybranaGrupaZDostepnych);
            DostepneGrupy.Remove(WybranaGrupaZDostepnych);
        }

        public ICommand UsunGrupeUzytkownika
        {
            get
            {
                return new RelayCommand(
                    () => UsunGrupeUzytkownikaExecute(),
                    () => CanUsunGrupeUzytkownikaExecute());
            }
        }

        public bool CanUsunGrupeUzytkownikaExecute()
        {
            return WybranaGrupaUzytkownika != null;
        }
        public void UsunGrupeUzytkownikaExecute()
        {
            // Mirror of the add step: the selected user group goes back to DostepneGrupy and is
            // removed from GrupyUzytkownika.
            DostepneGrupy.Add(WybranaGrupaUzytkownika);
            GrupyUzytkownika.Remove(WybranaGrupaUzytkownika);
        }


        
        /// <summary>
        /// Validates nothing. It sets CzyZapisane and always returns true, so this hook never
        /// blocks a save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            CzyZapisane = true;
            return true;
        }
        #endregion Metody
    }
}
