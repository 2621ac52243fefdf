/*
 * Backs the settings screen for the Sello-to-UPS Access Point export. The constructor loads the
 * stored settings through the file-settings store and builds the option lists the screen offers.
 * Each property raises a change notification only when its value really changes. PrzedZapisem
 * writes the settings object back through the same store, so edits bound to Ustawienia are
 * persisted when that method runs.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.SELLO.DO_UPS
{
    /// <summary>
    /// The store given to the constructor is kept and used for both the load and the later save.
    /// </summary>
    public class SelloDoUpsAccessPointUstawieniaViewModel : UstawieniaViewModelBase
    {
        private IBazaUstawienPlikowych _baza;
        private SelloDoUpsAccessPointUstawienia _ustawienia;
        private ObservableCollection<KodUslugiUps> _dostepneUslugiUps;
        private ObservableCollection<KodyOpakowaniaUps> _dostepneKodyOpakowania;
        private ObservableCollection<FormaZwrotuPobraniaUps> _dostepneFormyZwrotuPobrania;

        public SelloDoUpsAccessPointUstawieniaViewModel(IBazaUstawienPlikowych bazaPlikow)
        {
            _baza = bazaPlikow;
            // The settings are read from the file named by NAZWA_PLIKU. PrzedZapisem later passes
            // only the object to DoPliku.
            Ustawienia = _baza.ZPliku<SelloDoUpsAccessPointUstawienia>(SelloDoUpsAccessPointUstawienia.NAZWA_PLIKU);

            // Only the service codes valid for Access Point are offered here, while the packaging
            // codes are the general list.
            DostepneUslugiUps = KodUslugiUps.GetDostepneKodyAccessPoint().ToObservableCollection();
            DostepneKodyOpakowania = KodyOpakowaniaUps.GetDostepneKody().ToObservableCollection();
            // Every member of the FormaZwrotuPobraniaUps enum becomes a choice, so a new enum
            // member shows up on the screen without further changes.
            DostepneFormyZwrotuPobrania = (Enum.GetValues(typeof(FormaZwrotuPobraniaUps)).Cast<FormaZwrotuPobraniaUps>().ToList().ToObservableCollection());
        }

        public SelloDoUpsAccessPointUstawienia Ustawienia
        {
            get { return this._ustawienia; }
            set
            {
                // object.Equals also covers the case where both are null or both are the same
                // instance. In those cases no change notification is raised, so bindings are not
                // refreshed for nothing.
                if (object.Equals(this._ustawienia, value))
                {
                    return;
                }

                this._ustawienia = value;
                this.OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<KodUslugiUps> DostepneUslugiUps
        {
            get { return this._dostepneUslugiUps; }
            set
            {
                if (object.Equals(this._dostepneUslugiUps, value))
                {
                    return;
                }

                this._dostepneUslugiUps = value;
                this.OnPropertyChanged(nameof(DostepneUslugiUps));
            }
        }

        public ObservableCollection<KodyOpakowaniaUps> DostepneKodyOpakowania
        {
            get { return this._dostepneKodyOpakowania; }
            set
            {
                if (object.Equals(this._dostepneKodyOpakowania, value))
                {
                    return;
                }

                this._dostepneKodyOpakowania = value;
                this.OnPropertyChanged(nameof(DostepneKodyOpakowania));
            }
        }

        public ObservableCollection<FormaZwrotuPobraniaUps> DostepneFormyZwrotuPobrania
        {
            get { return this._dostepneFormyZwrotuPobrania; }
            set
            {
                if (object.Equals(this._dostepneFormyZwrotuPobrania, value))
                {
                    return;
                }

                this._dostepneFormyZwrotuPobrania = value;
                this.OnPropertyChanged(nameof(DostepneFormyZwrotuPobrania));
            }
        }

        /// <summary>
        /// The current Ustawienia object is saved without any checks, and the method always returns
        /// true. It has no path that cancels the save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
