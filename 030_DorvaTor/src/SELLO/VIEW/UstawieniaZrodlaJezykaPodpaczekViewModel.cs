/*
 * Edits the per-profile settings for where the language of sub-packages is taken from. It loads
 * them from the settings store by their kind, and PrzedZapisem writes them back serialized to a
 * string. The constructor also receives the external custom fields that can be chosen and rebinds
 * the saved field choice to an entry of that list. Parsing options are edited in a separate window
 * through the window service and copied back only when that window reports a save.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KONFIGURACJA;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{
    public class UstawieniaZrodlaJezykaPodpaczekViewModel : UstawieniaZBazyViewModelBase
    {
        private IWindowService _windowService;

        public UstawieniaZrodlaJezykaPodpaczekViewModel(IBazaUstawien baza, List<DefinicjapPolaZewnetrznegoTowaruSello> polaWlasneZewnetrzne, IWindowService windowService)
        {
            Baza = baza;
            _windowService = windowService;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaZrodlaJezykaPodpaczek>(RodzajUstawienia.SelloZrodlaJezykaPodpaczek);
            DostepnePolaWlasneZewnetrzne = polaWlasneZewnetrzne.ToObservableCollection();
            // The saved field is replaced with the entry from the available list that has the same
            // Id, so the choice refers to an object in the shown list; if no entry matches,
            // FirstOrDefault leaves the choice null.
            if (Ustawienia.SzukajWPoluWlasnymZewnetrznymTowaruPole != null)
            {
                Ustawienia.SzukajWPoluWlasnymZewnetrznymTowaruPole = DostepnePolaWlasneZewnetrzne.FirstOrDefault(x => x.Id == Ustawienia.SzukajWPoluWlasnymZewnetrznymTowaruPole.Id);
            }
        }


        #region Ustawienia
        private UstawieniaZrodlaJezykaPodpaczek _ustawienia;
        public UstawieniaZrodlaJezykaPodpaczek Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                // OtworzUstawieniaParsowania is announced together with Ustawienia because its
                // getter returns a new command on every read.
                OnPropertyChanged("OtworzUstawieniaParsowania");
                OnPropertyChanged("Ustawienia");
            }
        }
        #endregion


        #region DostepnePolaWlasneZewnetrzne
        private ObservableCollection<DefinicjapPolaZewnetrznegoTowaruSello> _dostepnePolaWlasneZewnetrzne;
        public ObservableCollection<DefinicjapPolaZewnetrznegoTowaruSello> DostepnePolaWlasneZewnetrzne
        {
            get { return _dostepnePolaWlasneZewnetrzne; }
            set
            {
                if (Equals(_dostepnePolaWlasneZewnetrzne, value))
                    return;

                _dostepnePolaWlasneZewnetrzne = value;
                OnPropertyChanged("DostepnePolaWlasneZewnetrzne");
            }
        }

        #endregion





        #region OtworzUstawieniaParsowania
        public ICommand OtworzUstawieniaParsowania { get { return new RelayCommand(OtworzUstawieniaParsowaniaExecute, () => true); } }
        public void OtworzUstawieniaParsowaniaExecute()
        {
            // The nested model receives the current parsing settings; CzyZapisany is read as soon
            // as ShowWindow returns, and if it is false the settings here stay as they were.
            var nowyModel = new UstawieniaParsowaniaJezykaPodpaczekViewModel(Ustawienia.UstawieniaParsowania);
            _windowService.ShowWindow(nowyModel, "Sello - parsowanie podpaczek");
            if (nowyModel.CzyZapisany)
            {
                Ustawienia.UstawieniaParsowania = nowyModel.Ustawienia;
            }
        }
        #endregion



        public override bool PrzedZapisem()
        {

            // Stores the settings under the same kind they were read from in the constructor; the
            // result of that update becomes the return value.
            var resultUstawienia = Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SelloZrodlaJezykaPodpaczek, Serializacja.SerializeObjectToString(Ustawienia));

            return resultUstawienia;
        }
    }
}
