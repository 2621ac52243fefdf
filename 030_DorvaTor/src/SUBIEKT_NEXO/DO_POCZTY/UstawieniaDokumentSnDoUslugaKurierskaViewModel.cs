/*
 * Reads the courier settings from the file store at construction and offers them for editing
 * together with three choice lists. PrzedZapisem writes them back through the same store. The
 * delivery-method list comes from the caller, while the insurance kinds and terms are built from
 * their enum types. Each property setter raises a change notice only when object.Equals finds the
 * new value different.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY
{
    /// <summary>
    /// Edits the settings of a Subiekt nexo document's conversion to a Poczta Polska courier service
    /// parcel (UstawieniaDokumentSnDoUslugaKurierska), read from and saved to their settings file.
    /// </summary>
    public class UstawieniaDokumentSnDoUslugaKurierskaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// The one store used both to load the settings and to save them, so reads and writes go to
        /// the same place.
        /// </summary>
        private readonly IBazaUstawienPlikowych _baza;

        public UstawieniaDokumentSnDoUslugaKurierskaViewModel(List<string> dostepneSposobyDostawy, IBazaUstawienPlikowych baza)
        {
            // Must be set before the next line, which reads through it.
            _baza = baza;
            Ustawienia = _baza.ZPliku<UstawieniaDokumentSnDoUslugaKurierska>(UstawieniaDokumentSnDoUslugaKurierska.NAZWA_PLIKU);
            DostepneSposobyDostawy = dostepneSposobyDostawy.ToObservableCollection();
            RodzajeUbezpieczen = EnumExtension.GetObservableCollection<RodzajUbezpieczeniaType>();
            DostepneTerminy = EnumExtension.GetObservableCollection<TerminKurierskaType>();
        }

        private UstawieniaDokumentSnDoUslugaKurierska _Ustawienia;
        public UstawieniaDokumentSnDoUslugaKurierska Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                // A same-value assignment returns early, so bindings are not told of a change that
                // did not happen.
                if (object.Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }

        private ObservableCollection<string> _DostepneSposobyDostawy;
        public ObservableCollection<string> DostepneSposobyDostawy
        {
            get { return _DostepneSposobyDostawy; }
            set
            {
                if (object.Equals(_DostepneSposobyDostawy, value)) return;
                _DostepneSposobyDostawy = value;
                OnPropertyChanged(ArgumentyZmian.DostepneSposobyDostawy);
            }
        }

        private ObservableCollection<RodzajUbezpieczeniaType> _RodzajeUbezpieczen;
        public ObservableCollection<RodzajUbezpieczeniaType> RodzajeUbezpieczen
        {
            get { return _RodzajeUbezpieczen; }
            set
            {
                if (object.Equals(_RodzajeUbezpieczen, value)) return;
                _RodzajeUbezpieczen = value;
                OnPropertyChanged(ArgumentyZmian.RodzajeUbezpieczen);
            }
        }

        private ObservableCollection<TerminKurierskaType> _DostepneTerminy;
        public ObservableCollection<TerminKurierskaType> DostepneTerminy
        {
            get { return _DostepneTerminy; }
            set
            {
                if (object.Equals(_DostepneTerminy, value)) return;
                _DostepneTerminy = value;
                OnPropertyChanged(ArgumentyZmian.DostepneTerminy);
            }
        }

        /// <summary>
        /// Saves whatever settings object is held now, including one replaced through the
        /// Ustawienia setter. It returns true without checking anything first.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
