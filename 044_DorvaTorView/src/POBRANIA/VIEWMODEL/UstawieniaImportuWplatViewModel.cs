/*
 * Lets the user manage the list of payment-file import templates for the current profile and then
 * save it. The constructor loads the stored container for this setting kind and exposes its
 * templates as an observable collection. The add, copy and delete commands change that collection
 * and the current selection. PrzedZapisem, an override from the base class, puts the whole list
 * into a new container, serializes it and writes it back under the same setting kind.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.POBRANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.POBRANIA.VIEWMODEL
{
    public class UstawieniaImportuWplatViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawien _bazaUstawien;
        private ObservableCollection<UstawieniaImportuWplat> _dostepneSzablony;
        private UstawieniaImportuWplat _wybranySzablon;


        public UstawieniaImportuWplatViewModel(IBazaUstawien bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
            // Loading here and saving in PrzedZapisem both use
            // RodzajUstawienia.PobraniaSzablonyImportuPlikuWplat, so the two keys must stay the
            // same.
            UstawieniaImportuWplatContainer ustawieniaImportuWplat = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaImportuWplatContainer>(RodzajUstawienia.PobraniaSzablonyImportuPlikuWplat);
            DostepneSzablony = ustawieniaImportuWplat.Szablony.ToObservableCollection();
        }

        #region Properties


        public ObservableCollection<UstawieniaImportuWplat> DostepneSzablony
        {
            get { return _dostepneSzablony; }
            set
            {
                if (Equals(_dostepneSzablony, value)) return;

                _dostepneSzablony = value;

                // Each command property builds a new RelayCommand every time it is read, so
                // raising these names makes bound controls fetch fresh commands tied to the
                // current list.
                OnPropertyChanged(nameof(DodajNowy));
                OnPropertyChanged(nameof(SkopiujJakoNowy));
                OnPropertyChanged(nameof(UsunSzablon));
                OnPropertyChanged(nameof(DostepneSzablony));
            }
        }

        public UstawieniaImportuWplat WybranySzablon
        {
            get { return _wybranySzablon; }
            set
            {
                if (Equals(_wybranySzablon, value)) return;

                _wybranySzablon = value;

                // Copy and delete can run only while a template is selected, so their commands are
                // raised again whenever the selection changes.
                OnPropertyChanged(nameof(SkopiujJakoNowy));
                OnPropertyChanged(nameof(UsunSzablon));
                OnPropertyChanged(nameof(WybranySzablon));
            }
        }
        #endregion

        #region Commands

        public ICommand DodajNowy => new RelayCommand(DodajNowyExecute, () => true);

        public void DodajNowyExecute()
        {
            // The new default template is added and then selected, and selecting it enables copy
            // and delete.
            UstawieniaImportuWplat szablon = UstawieniaImportuWplat.GetDomyslne();
            DostepneSzablony.Add(szablon);
            WybranySzablon = szablon;
        }



        public ICommand SkopiujJakoNowy => new RelayCommand(SkopiujJakoNowyExecute, CanSkopiujJakoNowyExecute);

        public bool CanSkopiujJakoNowyExecute()
        {
            return WybranySzablon != null;
        }

        public void SkopiujJakoNowyExecute()
        {
            UstawieniaImportuWplat szablon = UstawieniaImportuWplat.SkopiujJakoNowy(WybranySzablon);
            DostepneSzablony.Add(szablon);
            WybranySzablon = szablon;
        }


        public ICommand UsunSzablon => new RelayCommand(UsunSzablonExecute, CanUsunSzablonExecute);

        public bool CanUsunSzablonExecute()
        {
            return WybranySzablon != null;
        }

        public void UsunSzablonExecute()
        {
            // This only removes the template from the in-memory collection, and nothing is stored
            // until PrzedZapisem runs.
            DostepneSzablony.Remove(WybranySzablon);
        }


        #endregion

        public override bool PrzedZapisem()
        {
            // The new container gets a List copy of the collection as it is now, and the method
            // returns the result of the profile update call.
            UstawieniaImportuWplatContainer container = new UstawieniaImportuWplatContainer();
            container.Szablony = DostepneSzablony.ToList();
            return _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.PobraniaSzablonyImportuPlikuWplat, Serializacja.SerializeObjectToString(container));
        }
    }
}
