/*
 * Edits the Subiekt nexo to GEIS export settings in one of two modes, chosen by the factory that
 * creates the view model. In one mode the settings are read from a file on disk; in the other they
 * come from a settings record held in a database. The mode is stored in _ustawieniaPlikowe.
 * PrzedZapisem uses it either to write the file, or to encode the settings into the record and
 * update the database.
 */
using System;

using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_GEIS
{
    public class SubiektNexoDoGeisUstawieniaViewModel : UstawieniaViewModelBase
    {
        private readonly bool _ustawieniaPlikowe;

        /// <summary>
        /// Set only by the database constructor; stays null in file mode, where PrzedZapisem never
        /// reads it.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien = null;

        private readonly Ustawienie _EdytowaneUstawienie = null;

        private readonly int _idUzytkownika = 0;

        SubiektNexoDoGeisUstawienia _Ustawienia = null;

        /// <summary>
        /// Metoda używana do ustawiena dla eksportu bezpośrednio dla plików zapisywanych na dysku.
        /// </summary>
        private SubiektNexoDoGeisUstawieniaViewModel()
        {
            this.Ustawienia = SubiektNexoDoGeisUstawienia.Odczytaj();

            this._ustawieniaPlikowe = true;
        }

        public static SubiektNexoDoGeisUstawieniaViewModel DlaUstawienPlikowych()
        {
            return new SubiektNexoDoGeisUstawieniaViewModel();
        }

        private SubiektNexoDoGeisUstawieniaViewModel(IBazaUstawien bazaUstawien, Ustawienie EdytowaneUstawienie, int idUzytkownika)
        {
            this._bazaUstawien = bazaUstawien;

            this._EdytowaneUstawienie = EdytowaneUstawienie;

            // A null, empty or blank stored value yields fresh default settings instead of being
            // decoded.
            this.Ustawienia = string.IsNullOrWhiteSpace(this._EdytowaneUstawienie.Wartosc) == false
                ? this._EdytowaneUstawienie.Dekoduj<SubiektNexoDoGeisUstawienia>()
                : new SubiektNexoDoGeisUstawienia();

            this._idUzytkownika = idUzytkownika;

            this._ustawieniaPlikowe = false;
        }

        public static SubiektNexoDoGeisUstawieniaViewModel DlaWersjiZBazyDanych(IBazaUstawien bazaUstawien, Ustawienie EdytowaneUstawienie, int idUzytkownika)
        {
            return new SubiektNexoDoGeisUstawieniaViewModel(bazaUstawien, EdytowaneUstawienie, idUzytkownika);
        }

        public SubiektNexoDoGeisUstawienia Ustawienia
        {
            get { return this._Ustawienia; }
            set
            {
                // Equal values skip the change notification.
                if (object.Equals(this._Ustawienia, value))
                {
                    return;
                }

                this._Ustawienia = value;
                RaisePropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }

        public override bool PrzedZapisem()
        {
            if (this._ustawieniaPlikowe == true)
            {
                // File mode returns true once Zapisz completes.
                this.Ustawienia.Zapisz();

                return true;
            }

            // Encoding must come first so that the record passed to AktualizujUstawienia carries
            // the edited values; the update's result becomes the result of the save.
            this._EdytowaneUstawienie.Zakoduj(this.Ustawienia);

            return this._bazaUstawien.AktualizujUstawienia(this._EdytowaneUstawienie, this._idUzytkownika);
        }
    }
}
