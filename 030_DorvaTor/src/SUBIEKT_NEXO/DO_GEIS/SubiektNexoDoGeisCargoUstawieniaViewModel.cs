/*
 * Edits a SubiektNexoDoGeisCargoUstawienia object in one of two modes, chosen by which static
 * factory builds it. One mode loads through the static Odczytaj and saves with Zapisz. The other
 * decodes from a database-backed Ustawienie and writes back through IBazaUstawien for a given
 * user. PrzedZapisem picks the persistence path from a flag set once at construction.
 */
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System;

namespace DorvaTor.SUBIEKT_NEXO.DO_GEIS
{
    public class SubiektNexoDoGeisCargoUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Set only in the constructors, this flag selects the save path in PrzedZapisem and hides
        /// the setting name when true.
        /// </summary>
        readonly bool _ustawieniaPlikowe;
        readonly IBazaUstawien _bazaUstawien;
        readonly int _idUzytkownika;
        Ustawienie _edytowaneUstawienie;
        SubiektNexoDoGeisCargoUstawienia _ustawienia;

        /// <summary>
        /// In this mode _bazaUstawien and EdytowaneUstawienie stay null, which is acceptable
        /// because PrzedZapisem never touches them when the flag is true.
        /// </summary>
        private SubiektNexoDoGeisCargoUstawieniaViewModel()
        {
            Ustawienia = SubiektNexoDoGeisCargoUstawienia.Odczytaj();
            _ustawieniaPlikowe = true;
        }

        public static SubiektNexoDoGeisCargoUstawieniaViewModel DlaUstawienPlikowych() => new SubiektNexoDoGeisCargoUstawieniaViewModel();

        private SubiektNexoDoGeisCargoUstawieniaViewModel(IBazaUstawien bazaUstawien, Ustawienie edytowaneUstawienie, int idUzytkownika)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            EdytowaneUstawienie = edytowaneUstawienie ?? throw new ArgumentNullException(nameof(edytowaneUstawienie));
            // When Wartosc is empty or whitespace, default settings are used instead of decoding,
            // as for a record that has never been saved.
            Ustawienia = string.IsNullOrWhiteSpace(EdytowaneUstawienie.Wartosc) ? new SubiektNexoDoGeisCargoUstawienia() : EdytowaneUstawienie.Dekoduj<SubiektNexoDoGeisCargoUstawienia>();
            _idUzytkownika = idUzytkownika;
            _ustawieniaPlikowe = false;
        }
        public static SubiektNexoDoGeisCargoUstawieniaViewModel DlaWersjiZBazyDanych(IBazaUstawien bazaUstawien, Ustawienie EdytowaneUstawienie, int idUzytkownika) => new SubiektNexoDoGeisCargoUstawieniaViewModel(bazaUstawien, EdytowaneUstawienie, idUzytkownika);

        public Ustawienie EdytowaneUstawienie
        {
            get => _edytowaneUstawienie;
            private set
            {
                if (Equals(_edytowaneUstawienie, value)) { return; }
                _edytowaneUstawienie = value;
                OnPropertyChanged(nameof(EdytowaneUstawienie));
            }
        }

        public bool CzyPokazacNazweUstawienia => !_ustawieniaPlikowe;

        public SubiektNexoDoGeisCargoUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) { return; }
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// The Zapisz path always reports success, while the database path passes on
        /// AktualizujUstawienia's result.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (_ustawieniaPlikowe)
            {
                Ustawienia.Zapisz();
                return true;
            }
            else
            {
                // Encoding must come before the update so the record carries the current
                // Ustawienia.
                EdytowaneUstawienie.Zakoduj(Ustawienia);
                return _bazaUstawien.AktualizujUstawienia(EdytowaneUstawienie, _idUzytkownika);
            }
        }
    }
}
