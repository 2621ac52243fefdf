/*
 * Loads the DHL return settings of the current profile from the settings database under the
 * DhlZwroty kind. PrzedZapisem stores them back under that same kind, serialized to a string.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Runtime.CompilerServices;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    public class UstawieniaZwrotuDhlViewModel : UstawieniaZBazyViewModelBase
    {
        #region PRIVATE FIELDS

        private UstawieniaZwrotuDhl _ustawienia;
        #endregion

        #region CONSTRUCTOR

        public UstawieniaZwrotuDhlViewModel(IBazaUstawien baza)
        {
            Baza = baza;

            // The database is assigned before this call because the read goes through Baza.
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaZwrotuDhl>(RodzajUstawienia.DhlZwroty);
        }
        #endregion

        #region PROPERTIES
        public UstawieniaZwrotuDhl Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged();
            }
        }
        #endregion


        #region METHODS
        public override bool PrzedZapisem()
        {
            // Passes through the database's update result, so a failed update shows up as false to
            // the caller.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.DhlZwroty, Serializacja.SerializeObjectToString(Ustawienia));
        }
        #endregion
    }
}
