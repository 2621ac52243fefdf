/*
 * Loads the current profile's settings of kind HistoriaZapisywanieDanychListu as a typed object
 * and exposes it for binding. Before saving, the same object is serialized to a string and written
 * back under the same kind for the current profile.
 */
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
    public class ZapisywanieDanychListuUstawieniaViewModel : UstawieniaZBazyViewModelBase
    {
        public ZapisywanieDanychListuUstawieniaViewModel(IBazaUstawien baza)
        {
            // Baza is kept because PrzedZapisem writes through it later.
            this.Baza = baza;
            Ustawienia = baza.PobierzUstawienieAktualnegoProfilu<ZapisywanieDanychListuUstawienia>(RodzajUstawienia.HistoriaZapisywanieDanychListu);
        }

        private ZapisywanieDanychListuUstawienia _ustawienia;

        public ZapisywanieDanychListuUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Saves whatever the bound object holds at this point and returns true in every case.
        /// </summary>
        public override bool PrzedZapisem()
        {
            this.Baza.AktualizujUstawieniaAktualnegoProfilu(
                RodzajUstawienia.HistoriaZapisywanieDanychListu,
                 _ustawienia.SerializeObjectToString());
            return true;
        }
    }
}
