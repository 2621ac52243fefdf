/*
 * Lets the current profile's UstawieniaEksportuZSelloPoTowarze settings be edited and writes them
 * back. The constructor loads them from the IBazaUstawien store under
 * RodzajUstawienia.SelloEksportPoTowarze. It then fills TypSortowaniaOpis from the loaded sort
 * type and lists every TypSortowaniaSortowaniaPoTowarzeSello value for selection. PrzedZapisem
 * serializes the same Ustawienia object and stores it back under the same setting kind.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{
    public class UstawieniaEksportuZSelloPoTowarzeViewModel : UstawieniaZBazyViewModelBase
    {

        private UstawieniaEksportuZSelloPoTowarze _Ustawienia;
        public UstawieniaEksportuZSelloPoTowarze Ustawienia
        {
            get => _Ustawienia;
            set
            {
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                // Replacing Ustawienia also raises a change for ZmienOpis. Because that getter
                // builds a new RelayCommand on each read, bindings receive a fresh command
                // instance.
                OnPropertyChanged(nameof(ZmienOpis));
                OnPropertyChanged();
            }
        }
        private ObservableCollection<TypSortowaniaSortowaniaPoTowarzeSello> _DostepneTypySortowania;
        public ObservableCollection<TypSortowaniaSortowaniaPoTowarzeSello> DostepneTypySortowania
        {
            get => _DostepneTypySortowania;
            set
            {
                if (Equals(_DostepneTypySortowania, value)) return;
                _DostepneTypySortowania = value;
                OnPropertyChanged();
            }
        }

        private string _TypSortowaniaOpis;

        public string TypSortowaniaOpis
        {
            get => _TypSortowaniaOpis;
            set
            {
                if (string.Equals(_TypSortowaniaOpis, value, System.StringComparison.Ordinal)) return;
                _TypSortowaniaOpis = value;
                OnPropertyChanged();
            }
        }


        public ICommand ZmienOpis
        {
            get { return new RelayCommand(ZmienOpisExecute, CanZmienOpisExecute); }
        }
        public bool CanZmienOpisExecute()
        {
            return true;
        }
        public void ZmienOpisExecute()
        {
            // A null Ustawienia gives an empty description instead of throwing. This view model
            // does not watch TypSortowania, so the text changes only when this command runs.
            TypSortowaniaOpis = Ustawienia?.TypSortowania.GetOpis() ?? string.Empty;
        }

        public UstawieniaEksportuZSelloPoTowarzeViewModel()
        {

        }
        public UstawieniaEksportuZSelloPoTowarzeViewModel(IBazaUstawien bazaUstawien)
        {
            Baza = bazaUstawien;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaEksportuZSelloPoTowarze>(RodzajUstawienia.SelloEksportPoTowarze);
            if (CanZmienOpisExecute())
                ZmienOpisExecute();
            DostepneTypySortowania = Enum.GetValues(typeof(TypSortowaniaSortowaniaPoTowarzeSello)).Cast<TypSortowaniaSortowaniaPoTowarzeSello>().ToList().ToObservableCollection();
        }

        public override bool PrzedZapisem()
        {
            // Returns the store's update result directly to the caller.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SelloEksportPoTowarze, Serializacja.SerializeObjectToString(Ustawienia));
        }
    }
}
